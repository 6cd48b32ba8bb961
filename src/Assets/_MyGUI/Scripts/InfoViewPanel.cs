/*
 * Publishes this panel's enabled state through static g_fShow and survives scene loads.
 */
using UnityEngine;

public class InfoViewPanel : MonoBehaviour
{
	public static bool g_fShow = true;
	void Start ()
	{
		DontDestroyOnLoad( this );
	}
	
	void Update ()
	{
	}
	
	void OnEnable()
	{
		g_fShow = true;
	}
	
	void OnDisable()
	{
		g_fShow = false;
	}

}
