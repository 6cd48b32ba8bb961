/*
 * When SetPress runs and an AdManager instance exists, this calls ReportData(20), GetData or
 * PostFacebook on it, depending on the value of buttonInit.
 */
using UnityEngine;

public class ButtonAction : MonoBehaviour {

	public enum ButtonInit
	{
		AddGC_Data=0,
		ListGC_Data=1,
		FB_PostMessage=2,
		}

	public ButtonInit buttonInit;
	
	public void	SetPress(){
		
		if(AdManager.instance){
			switch(buttonInit){
			case ButtonInit.AddGC_Data:
					AdManager.instance.ReportData(20);
				break;
			case ButtonInit.ListGC_Data:
					AdManager.instance.GetData();
				break;
			case ButtonInit.FB_PostMessage:
					AdManager.instance.PostFacebook();
					break;}
		}
	}
}
