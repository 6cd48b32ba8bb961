/*
 * On press, passes its Init value, Start or Stop, to SpinWeelManager.SetState.
 */
using UnityEngine;

public class WeelButton : MonoBehaviour
{
	public enum Init
	{
		Start = 0,
		Stop = 1
	}
	
	public Init init;
	
	public void SetPress()
	{
		if( SpinWeelManager.instance ) SpinWeelManager.instance.SetState( init );
	}
}
