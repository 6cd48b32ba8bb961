/*
 * Nudges this object's local Z once at startup, according to the screen height in pixels.
 */
using UnityEngine;

public class Ratio : MonoBehaviour {


	// Use this for initialization
	void Start ()
	{

		// Heights from 641 to 1499 leave the position unchanged, and only Z moves, by 2 units
		// either way.
		if(Screen.height <= 640)
		{
			transform.localPosition = new Vector3(transform.localPosition.x,
			                                      transform.localPosition.y,
			                                      transform.localPosition.z - 2.0f);
		}
		else if(Screen.height >= 1500)
		{
			transform.localPosition = new Vector3(transform.localPosition.x,
			                                      transform.localPosition.y,
			                                      transform.localPosition.z + 2.0f);
		}

	}

}
