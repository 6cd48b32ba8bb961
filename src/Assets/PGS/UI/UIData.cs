/*
 * Serializable set of size, text, image, content and style for one element.
 */
using UnityEngine;

[System.Serializable]
public class UIData  {

	public Vector2	ManualSize;
	public	string	Text;
	public	Texture	Image;
	public	GUIContent	Content;
	public	GUIStyle 	Style;
}
