/*
 * Builds the game's scene through Engine.Load and drives it in 0.1 s frames. Start sets the
 * statics the game reads and loads Build, which adds the player's components and fills their
 * public fields through Wire. Tap, Drag and Wait set Input and then step frames. Engine reloads by
 * calling Build again, so manager and timer always point at the current scene's objects. State
 * reads that scene into one line, which callers match by substring.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene as the game's scene holds it, its fields wired as in the editor
/// with blank art named after the field, and plays taps, drags and waits as frames.
/// </summary>
public static class Scene
{
	public const float Frame = 0.1f;
	public static SubMissionManager manager;
	public static TimerScript timer;

	public static void Start(int subMission, int seconds)
	{
		SubMissionManager.Selected_Sub_Mission = subMission;
		TimerScript.timeDuration = seconds;
		// Button rects scale with Screen.width, so tap coordinates such as (40, 30) or (900, 540)
		// only hit their buttons at this size.
		Screen.width = 1000;
		Screen.height = 600;
		Engine.Load(Build);
	}

	static void Build()
	{
		var player = new GameObject();
		player.AddComponent<CharacterMotor>();
		player.AddComponent<FPSController>();
		player.AddComponent<GunHanddle>();
		Wire(player.AddComponent<FPSInputController>());
		Wire(manager = player.AddComponent<SubMissionManager>());
		Wire(timer = new GameObject().AddComponent<TimerScript>());
		new GameObject().AddComponent<BtnScript>();
		new GameObject().AddComponent<ads>();
		new GameObject().AddComponent<Camera>();
	}

	static void Wire(Component c)
	{
		// Only GameObject, Texture2D and Component-typed public fields get a value; other fields
		// keep their defaults. Each texture takes the field's name, which State reports as badge
		// and screen.
		foreach (var f in c.GetType().GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject());
			else if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D { name = f.Name });
			else if (f.FieldType.IsSubclassOf(typeof(Component))) f.SetValue(c, new GameObject().AddComponent(f.FieldType));
	}

	public static void Wait(float seconds)
	{
		// The step count is seconds / Frame rounded, so Wait(45.7f) runs 457 steps, and anything
		// under half a frame runs none.
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
			Engine.Step(Frame);
	}

	public static void Tap(float x, float y)
	{
		Input.position = new Vector2(x, y);
		// Engine.Step clears tapped after OnGUI, so the tap is seen for exactly this one frame.
		Input.tapped = true;
		Wait(Frame);
	}

	public static void Drag(float x, float y, float dx, float dy)
	{
		Input.position = new Vector2(x, y);
		// Three frames: the press registers the start point, the moved frame reports the whole
		// offset as one drag, and the release frame ends it.
		Input.held = true;
		Wait(Frame);
		Input.position = new Vector2(x + dx, y + dy);
		Wait(Frame);
		Input.held = false;
		Wait(Frame);
	}

	public static string State()
	{
		var m = manager;
		var missions = new[] { m.Mission_1, m.Mission_2, m.Mission_3, m.Mission_4, m.Mission_5 };
		var gun = m.GetComponent<GunHanddle>();
		var view = m.transform.eulerAngles;
		// mission lists the numbers of the active Mission objects, and screen is "none" while
		// GUI_Bg is disabled.
		return $"timer={timer.Txt_Timer.text} state={SubMissionManager.MissionState}"
			+ $" mission={string.Concat(Enumerable.Range(1, 5).Where(i => missions[i - 1].activeSelf))} badge={m.btn_Level.texture.name}"
			+ $" screen={(m.GUI_Bg.enabled ? m.GUI_Bg.texture.name : "none")}{(m.btn_Next.enabled ? " Next" : "")}{(m.btn_Retry.enabled ? " Retry" : "")}{(m.btn_Exit.enabled ? " Exit" : "")}"
			+ $" gun={m.GunView_1.activeSelf} input={m.GetComponent<FPSInputController>().enabled} pause={BtnScript.Pause}"
			+ $" scope={gun.zoomed} fov={Camera.main.fieldOfView} view={view.x},{view.y} shots={gun.shots} ads={string.Join(",", AdsManager.asked)}";
	}
}
