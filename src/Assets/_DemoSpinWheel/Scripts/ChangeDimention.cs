using UnityEngine;

public class ChangeDimention : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if (Screen.height > 2000)
		{
			gameObject.transform.localScale = new Vector3(1.670485f, 1.94f, 1);
		}
		else if (Screen.height > 1600)
		{
			gameObject.transform.localScale = new Vector3(1.4199123f, 1.649f, 1);
		}
		else
		{
			gameObject.transform.localScale = new Vector3(0.8352425f, 0.97f, 1);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
