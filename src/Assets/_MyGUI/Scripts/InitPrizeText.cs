/*
 * SetText writes a fixed message to the GUIText cached in Start, otherwise nothing.
 */
using UnityEngine;

public class InitPrizeText : MonoBehaviour
{
	private GUIText component;

	void Start()
	{
		component = GetComponent<GUIText>();
	}

	public void SetText()
	{
		if( component )
			component.text = "You won XXXX prize! Collect them all";
	}
}
