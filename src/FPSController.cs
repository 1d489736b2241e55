using UnityEngine;

/// <summary>
/// Turns the player's view by a drag: x left/right, y up/down.
/// </summary>
public class FPSController : MonoBehaviour {

	public float sensitivity = 0.2f;

	public void Aim(Vector2 drag)
	{
		transform.Rotate(-drag.y * sensitivity, drag.x * sensitivity, 0);
	}
}
