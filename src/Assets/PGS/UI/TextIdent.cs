/*
 * Each time the component is enabled, it copies the Text field into an attached GUIText. If no
 * GUIText is attached, it does nothing.
 */
using UnityEngine;

public class TextIdent : MonoBehaviour {

	public	string	Text;
	GUIText guiText;
	Localisation localisation;

	
	public string[] ListText;
	public int RootIndex;
	public int TextIndex;
	public string resultRoot = string.Empty;
	public string rezultText = string.Empty;

	void OnEnable(){
		guiText = GetComponent<GUIText>();
		
		if(guiText){
			guiText.text = Text;
		}
	}
}
