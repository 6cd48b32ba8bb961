/*
 * Switches menu GameObjects on and off when pressed, and shows or hides the shared TargetObjects
 * scene object depending on this button's name.
 */
using UnityEngine;

public class DisableEnableMenu : MonoBehaviour
{
	public enum ActionState
	{
		Enable = 0,
		Disable = 1
	}
	public ActionState actionState;
	public GameObject [] OpenMenu;
	public GameObject [] ClosedMenu;

	/// <summary>
	/// Static, so all instances share the first lookup made by any Awake.
	/// </summary>
	private static GameObject TargetObject;

	void Awake()
	{
		if (!TargetObject) TargetObject = GameObject.Find ("TargetObjects");

	}

	void SetPress()
	{
		if(gameObject.name == "1.CoinsKey")
		{
			TargetObject.SetActive(false);
		}

		if(gameObject.name == "BackButton" || gameObject.name == "ContinueButton")
		{
			TargetObject.SetActive(true);
		}
		//specific order to Enable / Disable menus
		if( OpenMenu.Length > 0 ){
		foreach( GameObject g in OpenMenu )
			{
				g.SetActive( true );
			}
		}
		
		if( ClosedMenu.Length > 0 ){
		foreach( GameObject g in ClosedMenu )
			{
				g.SetActive( false );
			}
		}
	}

	void Update()
	{
		if ( Input.GetMouseButtonDown( 0 ) && gameObject.name == "Help")
		{
			foreach( GameObject g in ClosedMenu ) 
			{
				g.SetActive( false );
			}

		} 

	}

}
