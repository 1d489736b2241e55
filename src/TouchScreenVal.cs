using UnityEngine;

/// <summary>
/// Reads the drag of a held press over a screen area, in pixels per frame.
/// </summary>
public class TouchScreenVal {

	private Rect area;
	private bool pressed, beganInside;
	private Vector2 last;

	public TouchScreenVal(Rect area)
	{
		this.area = area;
	}

	public Vector2 OnDragDirection(bool onlyInArea)
	{
		if(Input.GetMouseButton(0) == false)
		{
			pressed = false;
			return Vector2.zero;
		}
		Vector2 now = Input.mousePosition;
		if(pressed == false)
		{
			pressed = true;
			beganInside = area.Contains(now);
			last = now;
		}
		Vector2 move = now - last;
		last = now;
		return onlyInArea && beganInside == false ? Vector2.zero : move;
	}
}
