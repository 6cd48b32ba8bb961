/*
 * While IsTouch is false, the mesh blinks, toggling visibility about once a second.
 * SetTouch(false) hides it and stops the blinking, and SetTouch(true) restarts the timer.
 */
using UnityEngine;

public class TapZoneViewer : MonoBehaviour 
{
	private MeshRenderer render;
	[HideInInspector]
	public bool IsTouch;
	private float startViewerTime;

	// Use this for initialization
	void Start () 
	{
		render = GetComponent<MeshRenderer>();
	}

	void Update () 
	{
		if (!IsTouch) 
		{
			if (startViewerTime + 1 <= Time.time) 
			{

					render.enabled = !render.enabled;

				startViewerTime = Time.time;
			}
		}
	}

	public void SetTouch (bool enable)
	{
			if (enable == false) {
				render.enabled = false;
				IsTouch = true;
			} else 
			{
				startViewerTime=Time.time;
				IsTouch = false;
			}
	}
}
