/*
 * Helpers for the countdown text and for font sizes scaled to the screen, plus an alignment enum
 * for screen corners and edges.
 */
using UnityEngine;
using System;

public class TimerFormat  {

	public static string FormatTime(int time){
		TimeSpan t = TimeSpan.FromSeconds(time);
		// Only the seconds part is kept. For example, 75 seconds gives "15", not "75".
		return string.Format("{0:D2}",t.Seconds);
	}
	
	public static int getFontSize(int size) {
		// Integer division: on a 1080-pixel short side, size 20 gives 54.
		return Mathf.Min(Screen.width, Screen.height) / size;
	}
}

public enum Alignment {

	None,LeftTop,RightTop,LeftBot,RightBot,MiddleTop,MiddleBot,
}
