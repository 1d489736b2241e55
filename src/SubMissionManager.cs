/*
 * Runs one of five sub-missions and switches the player's controls between play, pause and
 * end-of-mission views. On scene start it turns on only the mission chosen by the static
 * Selected_Sub_Mission and shows that mission's level image. Each frame the pause flag decides
 * whether the gun views and FPS input are on. When another script sets MissionState to 1
 * (complete) or 2 (failed), the end panel is shown. Falling below y = -10 reloads the current
 * scene.
 */
using UnityEngine;

public class SubMissionManager : MonoBehaviour {

	public GameObject Mission_1;
	public GameObject Mission_2;
	public GameObject Mission_3;
	public GameObject Mission_4;
	public GameObject Mission_5;

	public Texture2D level_1;
	public Texture2D level_2;
	public Texture2D level_3;
	public Texture2D level_4;
	public Texture2D level_5;

	public GameObject GunView_1;
	public GameObject GunView_2;

	public GUITexture btn_Level;
	public GUITexture btn_Next;
	public GUITexture btn_Retry;
	public GUITexture btn_Exit;

	public Texture2D Mission_Complete;
	public Texture2D Mission_Failed;
	public GUITexture GUI_Bg;

	public GUITexture btn_Fire;
	public GUITexture btn_Zoom;

	/// <summary>
	/// Static, so it keeps its value across scene reloads. It is read only in Start.
	/// </summary>
	public  static int Selected_Sub_Mission;
	/// <summary>
	/// 0 means playing, 1 complete and 2 failed. TimerScript sets 2 when time runs out.
	/// </summary>
	public static int MissionState = 0;

	private void Start()
	{
		GUI_Hide ();

		// Reset here because the static keeps its old value. Without it, a retry after a failure
		// would reopen the failed panel at once.
		MissionState = 0;

		if (Selected_Sub_Mission < 1) {
			Selected_Sub_Mission = 1;
		}
		
		// Mission 1 is the default, and the blocks below override it only for values 2 to 5. For
		// example, a value of 7 keeps mission 1 and level_1.
		Mission_1.SetActive (true);
		Mission_2.SetActive (false);
		Mission_3.SetActive (false);
		Mission_4.SetActive (false);
		Mission_5.SetActive (false);

		btn_Level.texture = level_1;

		if (Selected_Sub_Mission == 2) {
			Mission_1.SetActive (false);
			Mission_2.SetActive (true);
			Mission_3.SetActive (false);
			Mission_4.SetActive (false);
			Mission_5.SetActive (false);

			btn_Level.texture = level_2;
		}
		if (Selected_Sub_Mission == 3) {
			Mission_1.SetActive (false);
			Mission_2.SetActive (false);
			Mission_3.SetActive (true);
			Mission_4.SetActive (false);
			Mission_5.SetActive (false);
			
			btn_Level.texture = level_3;
		}
		if (Selected_Sub_Mission == 4) {
			Mission_1.SetActive (false);
			Mission_2.SetActive (false);
			Mission_3.SetActive (false);
			Mission_4.SetActive (true);
			Mission_5.SetActive (false);

			btn_Level.texture = level_4;
		}
		if (Selected_Sub_Mission == 5) {
			Mission_1.SetActive (false);
			Mission_2.SetActive (false);
			Mission_3.SetActive (false);
			Mission_4.SetActive (false);
			Mission_5.SetActive (true);

			btn_Level.texture = level_5;
		}
	}

	/// <summary>
	/// The pause branch turns the gun views and input back on each unpaused frame. The end-state
	/// branch runs after it and turns them off again through GUI_Show, so the end panel wins.
	/// </summary>
	void Update()
	{
		if (BtnScript.Pause == true) {
			GunView_1.SetActive(false);
			GunView_2.SetActive(false);
			GetComponent<FPSInputController>().enabled = false;
		}
		else
		{
			GunView_1.SetActive(true);
			GunView_2.SetActive(true);
			GetComponent<FPSInputController>().enabled = true;
		}

		// A reload runs Start again, which resets MissionState to 0.
		if(gameObject.transform.position.y < -10)
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		// GUI_Show turns on all three buttons every frame. The following line then hides Retry on
		// success and Next on failure.
		if (MissionState == 1 && BtnScript.Pause == false) {
			GUI_Show();
			btn_Retry.enabled = false;
		} 
		else if(MissionState == 2 && BtnScript.Pause == false)
		{
			GUI_Show();
			btn_Next.enabled = false;
		}
		               
	}

	/// <summary>
	/// Sets the in-play layout: the end panel is hidden, and the fire/zoom buttons, gun views and
	/// input are on.
	/// </summary>
	void GUI_Hide()
	{
		btn_Next.GetComponent<GUITexture> ().enabled = false;
		btn_Exit.GetComponent<GUITexture> ().enabled = false;
		btn_Retry.GetComponent<GUITexture> ().enabled = false;
		GUI_Bg.GetComponent<GUITexture> ().enabled = false;

		btn_Fire.GetComponent<GUITexture> ().enabled = true;
		btn_Zoom.GetComponent<GUITexture> ().enabled = true;

		GunView_1.SetActive (true);
		GunView_2.SetActive (true);

		GetComponent<FPSInputController> ().enabled = true;

	}

	/// <summary>
	/// Any MissionState other than 1 or 2 leaves the panel's previous texture.
	/// </summary>
	void GUI_Show()
	{
		if (MissionState == 1) {
			GUI_Bg.texture = Mission_Complete;
		}
		if (MissionState == 2) {
			GUI_Bg.texture = Mission_Failed;
		}
		GUI_Bg.GetComponent<GUITexture> ().enabled = true;

		btn_Fire.GetComponent<GUITexture> ().enabled = false;
		btn_Zoom.GetComponent<GUITexture> ().enabled = false;
		btn_Next.enabled = true;
		btn_Exit.enabled = true;
		btn_Retry.enabled = true;

		GunView_1.SetActive (false);
		GunView_2.SetActive (false);
				
		GetComponent<FPSInputController> ().enabled = false;

	}
	
}
