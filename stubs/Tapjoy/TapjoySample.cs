// Stand-in for Tapjoy's sample object: offers are only logged.
using UnityEngine;

public class TapjoySample : MonoBehaviour
{
	public static TapjoySample instance;
	void Awake() { instance = this; DontDestroyOnLoad(gameObject); }
	public void ShowPromotion() => Debug.Log("Tapjoy: show promotion");
}
