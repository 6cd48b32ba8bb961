/*
 * Draws an immediate-mode GUI button for UIBase. On a click it sends SetPress to the same
 * GameObject, where a component such as ButtonAction handles it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIButton : UIBase {

	SendMessageOptions messageOptions = SendMessageOptions.DontRequireReceiver;	

	protected override void CheckElement ()
	{
		
		
		if(UI_Data != null && UI_Data.Style.normal.background){
				if(GUI.Button(RectElement,UI_Data.Text,UI_Data.Style)){
					Press();
				}
		}
	}

	void	Press(){
		
		// DontRequireReceiver keeps a click from raising an error when no component defines
		// SetPress.
		gameObject.SendMessage("SetPress",messageOptions);
		}
}
