using UnityEngine;

/// <summary>
/// The pause button, in the top left corner. Resuming restores the time scale that TimerScript
/// sets to 0 while paused.
/// </summary>
public class BtnScript : MonoBehaviour {

	public static bool Pause;

	void OnGUI()
	{
		if(GUI.Button(new Rect(0, 0, Screen.width*0.08f, Screen.width*0.06f), "||"))
		{
			Pause = !Pause;
			if(Pause == false)
			{
				Time.timeScale = 1f;
			}
		}
	}
}
