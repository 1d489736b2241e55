/*
 * Counts down timeDuration seconds from level load and shows the remaining seconds. When fewer
 * than one remains, it marks the mission failed.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
	public int Etimer;
	/// <summary>
	/// Static and never set here, so another script must assign it before the countdown starts.
	/// </summary>
	public static int timeDuration;
	private float elapsedTime;
	private int PauseTime;
	
	public GUIText Txt_Timer;
	
	void Start()
	{
		Etimer = 0;
		AdsManager.ShowBanner();
	}
	
	void Update()
	{
		if(SubMissionManager.MissionState == 0 && BtnScript.Pause == false)
		{
			elapsedTime = Time.timeSinceLevelLoad;
			// For example, a timeDuration of 60 at 12.7 seconds gives 47.3, which truncates to 47.
			Etimer = (int)(timeDuration - elapsedTime);
			Txt_Timer.text = TimerFormat.FormatTime(Etimer);
			
		} 
		else if(SubMissionManager.MissionState == 0 && BtnScript.Pause == true)
		{
			Time.timeScale = 0;
			AdsManager.ShowLeadboltInterstial();
		}
		
		// Checked every frame whatever the state, so 0.4 seconds left truncates to 0 and counts as
		// out of time.
		if(Etimer < 1)
		{
			Txt_Timer.text = "00";
			SubMissionManager.MissionState = 2;
			AdsManager.ShowHeyzapInterstitial();
			
		}
	}
}
