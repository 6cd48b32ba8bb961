using UnityEngine;

public class ShowFreeCoin : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}

	public void SetPress()
	{
		TapjoySample.instance.ShowPromotion ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
