/*
 * Forwards a press to PrizeManager to sell the prize given by Type and SubType.
 */
using UnityEngine;

public class SellPrize : MonoBehaviour
{
	[HideInInspector]
	public int Type;
	[HideInInspector]
	public int SubType;
	
	public void SetPress()
	{
		if( PrizeManager.instance )
		{
			PrizeManager.instance.SellPrize( Type, SubType );
		}
	}

}
