/*
 * On start, shows an ad and the banner if AdManager exists.
 */
using UnityEngine;

public class InitSocial : MonoBehaviour
{
	
	void Start ()
	{
		if( AdManager.instance )
		{
			AdManager.showAd();
			AdManager.instance.ViewBanner();
		}
	}
}
