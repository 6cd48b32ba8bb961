/*
 * Draws a texture button near the bottom centre of the screen, doubled in size on screens taller
 * than 1500 pixels, and a click sends SetPress to this object's components.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIButton1 : MonoBehaviour {

	public GUIStyle Style;
	public Texture2D Tex;
	private SendMessageOptions messageOptions = SendMessageOptions.DontRequireReceiver;




	void OnGUI()
	{


	
			if (Screen.height > 1500) {
				Style.fontSize = 50;
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height - 150, 400, 200), Tex, GUIStyle.none)) {
					Press ();
				}
		} else
		{
			Style.fontSize = 25;

			if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height - 150, 200, 100), Tex, GUIStyle.none)) {
				Press ();
			}

		}

	}

	private void Press()
	{
		// DontRequireReceiver means no error is raised if no component handles SetPress.
		gameObject.SendMessage("SetPress", messageOptions);
	}
}
