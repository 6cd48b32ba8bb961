/*
 * When disabled with no purchase recorded, shows the free-coin alert, except on the first such
 * disable; a recorded purchase is cleared instead.
 */
using UnityEngine;

public class ViewAdInClose : MonoBehaviour
{
	public GameObject freeCoinAlert;
	public static bool g_firstRun = false;

	void OnDisable()
	{
		if( AdManager.instance )
		{
			if( !AdManager.instance.GetPurchased() )
			{
				// show alert
				if(!g_firstRun)
				{
					g_firstRun = true;
				}
				else
					freeCoinAlert.SetActive( true );
			}
			else
			{
				AdManager.instance.SetPurchased( false );
			}
		} 		
	}

}
