/*
 * Routes a press by state to AdManager free games or a promotion.
 */
using UnityEngine;

public class RightMenuButton : MonoBehaviour
{
	public enum RB_State
	{
		FreeGames = 0,
		MoreCoins = 1
	}
	
	public RB_State state;
	
	public void SetPress()
	{		
		if( AdManager.instance )
		{
			switch( state )
			{
				case RB_State.FreeGames:
					AdManager.instance.SetFreeGames();
				break;
				
				// MoreCoins calls TapjoySample, yet still runs only when an AdManager instance
				// exists.
				case RB_State.MoreCoins:
					//call Tapjoy
					TapjoySample.instance.ShowPromotion();
				break;
			}		
		}
	}
}
