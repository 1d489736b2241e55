using UnityEngine;

/// <summary>
/// The sniper's scope and trigger. The scope narrows the camera's field of view by the zoom level.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public int zoomLevel = 1;
	public bool zoomed;
	public int shots;
	private float normalFOV;

	void Start()
	{
		normalFOV = Camera.main.fieldOfView;
	}

	public void Zoom()
	{
		zoomed = true;
		Camera.main.fieldOfView = normalFOV / zoomLevel;
	}

	public void ZoomAdjust(int level)
	{
		// Z- takes the level to 0 and below, which counts as 1.
		zoomLevel = level < 1 ? 1 : level;
		if(zoomed == true)
		{
			Zoom();
		}
	}

	public void Shoot()
	{
		shots++;
		zoomed = false;
		Camera.main.fieldOfView = normalFOV;
	}
}
