/*
 * Turns on-screen touch input into first-person aiming and gun actions. Awake caches the
 * controller and gun handler, Start sets time, frame rate and touch regions, Update aims from the
 * move region's drag, and OnGUI draws scope, fire and zoom buttons. The static BtnScript.Pause
 * flag gates region setup, aiming and those buttons.
 */
using UnityEngine;

[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
	
	GunHanddle gunHanddle;
	FPSController FPSmotor;
	
	public TouchScreenVal touchMove, touchAim, touchShoot, touchZoom, touchJump;
	
	bool timenoted;
	
	private int w, h;
	
	bool showHud = true;
	private GUISkin SliderSkin;
	bool ShowZoomSlider;
	float vSliderValue;
	int zoomer=2;
	
	public Texture2D texScope, texFire;
	
	string ZoomText;
	
	void Start()
	{
		ZoomText = "2x";
		zoomer = 2;
		
		Time.timeScale = 1f;
		
		w = Screen.width;
		h = Screen.height;	
		CharacterMotor motor = GetComponent<CharacterMotor>();
		motor.enabled = true;
		Application.targetFrameRate = 100;
		
		if(BtnScript.Pause == false)
		{
			
		// The move region spans 25% to 80% of the width at full height, so on a 1000-pixel-wide
		// screen it covers x 250 to 800.
		touchMove = new TouchScreenVal(new Rect(Screen.width * 0.25f, 0, Screen.width * 0.55f, Screen.height ));
		touchShoot = new TouchScreenVal(new Rect(Screen.width * 0.8f, Screen.height * 0.05f, Screen.width*0.15f, Screen.width*0.15f ));
			
		}
		
	}
	
	void Awake()
	{
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();
	}
	
	void Update()
	{
		if(BtnScript.Pause == false)
		{
		FPSmotor.Aim(touchMove.OnDragDirection(true));
		} 
	}
	
	
	
	
	void OnGUI()
	{
		
		if(ShowZoomSlider == true)
		{
			if(GUI.Button(new Rect(Screen.width*0.88f,Screen.height*0.3f, Screen.width*0.08f, Screen.width*0.06f), "Z+"))
			{
				zoomer++;
				gunHanddle.ZoomAdjust(zoomer);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.88f,Screen.height*0.42f, Screen.width*0.08f, Screen.width*0.06f), "Z-"))
			{
				zoomer--;
				gunHanddle.ZoomAdjust(zoomer);
			}
			
			
		}
		
		
		
	
		if(BtnScript.Pause == false)
		{	
				// The scope applies level 1, but zoomer keeps its last value, so a first Z+ after
				// Start sends 3.
				if(GUI.Button(new Rect(Screen.width*0.84f,Screen.height*0.52f, Screen.width*0.15f, Screen.width*0.15f), texScope, GUIStyle.none))
				{
					ShowZoomSlider = true;
					gunHanddle.ZoomAdjust(1);
					gunHanddle.Zoom();
					
				}
			
				if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.75f, Screen.width*0.15f, Screen.width*0.15f), texFire, GUIStyle.none))
				{
					gunHanddle.Shoot();
					// Firing hides the zoom buttons until the scope is pressed again.
					ShowZoomSlider = false;
				}

			
		}
	}
}
