/*
 * Draws the element as an image label when an image is set, otherwise as styled text if any.
 */
using UnityEngine;

public class UILabel : UIBase {

	protected override void CheckElement ()
	{
		 
		if(UI_Data != null)
		{
			if(UI_Data.Image){
				GUI.Label(RectElement,UI_Data.Image);

			}else	if(UI_Data.Text != string.Empty)
			{
			GUI.Label(RectElement,UI_Data.Text,UI_Data.Style);}
		}
	}
}
