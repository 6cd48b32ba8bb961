using UnityEngine;
using System.Collections;

public class AsyncLoader : MonoBehaviour {
	
	public GameObject PlayHavenManagerRequester;
	public GameObject PlayHavenManagerRequester_moregames;

	// Use this for initialization
	void Awake () 
	{
	}
	
	// Use this for initialization
	IEnumerator Start ()
	{
		// Start runs as a coroutine, so the MainGame scene loads while this frame keeps running.
		AsyncOperation async = Application.LoadLevelAsync("MainGame");
		yield return async;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
