/*
 * Routes a menu press to the AdManager action chosen by buttonState, and does nothing when there
 * is no AdManager instance.
 */
using UnityEngine;

public class MenuPanelButton : MonoBehaviour
{
	public enum ButtonState
	{
		Facebook = 0,
		MoreGames = 1,
		GameCenter = 2,
		NotifyOn = 3,
		NotifyOff = 4
	}
	
	public ButtonState buttonState;
	
	public void SetPress( )
	{
		if( AdManager.instance )
		{
			switch( buttonState )
			{
				case ButtonState.Facebook:
					AdManager.instance.PostFacebook();
				break;
				
				case ButtonState.GameCenter:
					// Reports the current count from ScoreManager before requesting data.
					AdManager.instance.ReportData( ScoreManager.instance.GetCurCount() );
					AdManager.instance.GetData();
				break;
				
				case ButtonState.MoreGames: 
					AdManager.instance.SetMoreGames();
				break;
			}		
		}
	}
}
