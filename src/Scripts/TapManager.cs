/*
 * Turns taps on a touch area into coin drops while GameManager is in Playing mode. Start caches
 * the managers and the drop point's screen depth, position and rotation. Update passes a mouse
 * press, or the first touch's Began phase, to ConvertTouchPoint. A drop needs three things: the
 * ray must cross the touch collider's bounds, TapCoinsBar must have a free slot, and a physics
 * raycast must hit. The drop then spends one coin from the CoinsCount label, greys out a bar slot
 * and has CoinManager create a coin that GameManager registers. EnableBar frees the slots again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TapManager : MonoBehaviour 
{

	//first screen position for tap zone
	private Vector3 firstScreenPosition; 

	//coins position
	private Vector3 coinsPosition; 

	//coins rotation
	private Quaternion coinsRotation; 

	//GameManager GameObject
	private GameManager gameManager; 

	//CoinsManager GameObject
	private CoinManager coinManager; 

	//ScoreManager GameObject
	private ScoreManager scoreManager; 

	//tap start bar coins
	public List<UIDrawTexture>  TapCoinsBar =new List<UIDrawTexture>() ; 

	//transform tep point for create coins
	public Transform  TargetFirstScreenTransform; 

	//target transform for control touch area
	public Transform   TouchObjectTransform; 

	//count tap
	public int TapCount; 

	//the image bar for tap coins
	public Texture2D EnableBarImage; 

	//the image bar for tap notcoins
	public Texture2D DisableBarImage; 

	//touch bounds
	private Bounds bounds; 
	
	void Start () 
	{
		gameManager = FindObjectOfType(typeof(GameManager)) as GameManager;
		if (gameManager == null) 
		{
			Debug.LogError ("GameManager not found!");	
		}

		coinManager = FindObjectOfType(typeof(CoinManager)) as CoinManager;
		if (coinManager == null) 
		{
			Debug.LogError ("CoinManager not found!");	
		}

		scoreManager = FindObjectOfType(typeof(ScoreManager)) as ScoreManager;
		if (scoreManager == null) 
		{
			Debug.LogError ("ScoreManager not found!");	
		}

		if (TargetFirstScreenTransform) 
		{
			// The screen-space z is the drop point's depth from the camera, used to place taps at
			// that depth.
			firstScreenPosition =  Camera.main.WorldToScreenPoint(TargetFirstScreenTransform.position);
			coinsPosition = TargetFirstScreenTransform.position;
			coinsRotation = TargetFirstScreenTransform.rotation;
		} else 
		{
			Debug.LogError("TargetFirstScreenPosition is not assigned!");
		}

		TapCount = 0;
	}


	void Update () 
	{
		if (gameManager.gameMode == GameManager.GameMode.Playing) {
			if (Input.GetMouseButtonDown (0)) {
				// With else-if, a frame with a mouse press does not also handle a touch.
				ConvertTouchPoint (Input.mousePosition);
			} else if (Input.touches.Length > 0) {
				Touch touch = Input.touches [0];
				switch (touch.phase) {
				case TouchPhase.Began:
					ConvertTouchPoint (touch.position);
					break;
				case TouchPhase.Moved:
					break;
				case TouchPhase.Ended:
					break;
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// method tranform point to world coord
	/// </summary>
	/// <param name="touchPosition"></param>
	void ConvertTouchPoint ( Vector3 touchPosition)
	{
		//if is not game mode return
		if (gameManager.gameMode != GameManager.GameMode.Playing) 
		{
			return;
		}
		Ray ray;

		RaycastHit hit;

		// Projects the tap to the drop point's depth; only x is used for the coin.
		Vector3 worldPosition = Camera.main.ScreenToWorldPoint
			 (new Vector3(
			touchPosition.x , 
			touchPosition.y, 
			firstScreenPosition.z));
		
		ray =  Camera.main.ScreenPointToRay(touchPosition );
		if (TouchObjectTransform) 
		{
			if (TouchObjectTransform.GetComponent<BoxCollider>()!=null) {
				// Without a BoxCollider, bounds keeps whatever value it last held.
				bounds = TouchObjectTransform.collider.bounds;
			} else 
			{
				Debug.LogError("TouchObjectTransform collaidet is null!");
			}
		} else 
		{
			Debug.LogError("TouchObjectTransform is not assigned!");
		}

		// TapCount < TapCoinsBar.Count limits drops to the number of bar slots until EnableBar
		// frees them. It also keeps TapBarViev's index in range.
		if ((bounds.IntersectRay (ray))
		    && TapCount < TapCoinsBar.Count
			    && Physics.Raycast (ray, out hit))
		{
			gameManager.SetTapZoneState(false);
			gameManager.SetZeroWait();

			float offsetZ = hit.point.z;

			// Coins never spawn nearer than the drop point in z: a hit at z 1 with the drop point
			// at z 3 spawns at z 3.
			if (offsetZ < coinsPosition.z) 
			{
				offsetZ = coinsPosition.z;
			}

			int scoreCount= System.Convert.ToInt32(scoreManager.CoinsCount.UI_Data.Text);

			// With no coins left, the bar is untouched and the shop alert is shown instead.
			if (scoreCount > 0)
			{
				scoreCount--;
				TapBarViev();

				scoreManager.CoinsCount.UI_Data.Text = scoreCount.ToString();


				// The coin takes x from the tap, y from the drop point and z from the clamped hit.
				CoinBase coin = coinManager.CreateCoin(0, 0, 0,
				                                       new Vector3(worldPosition.x, coinsPosition.y, offsetZ),
				                                       coinsRotation);
				
				gameManager.AddCon(coin);
			}else 
			{
				gameManager.ShopAlertView();
			}
		}
	}

	/// <summary>
	/// method control bar view
	/// </summary>
	private void TapBarViev()
	{
			TapCoinsBar[TapCount].UI_Data.Image = DisableBarImage;
			TapCount++;
	}

	/// <summary>
	/// enable back bar coins
	/// </summary>
	public IEnumerator EnableBar()
	{
		// Must run as a coroutine. Each pass re-enables the most recently used slot, waits 0.06 s
		// and starts a new coroutine for the next slot. Three used slots are therefore restored
		// over about 0.12 s.
		if (TapCount > 0) 
		{
			EnableTapBarImage(TapCount);
					
			yield return new WaitForSeconds(0.06f);

			if (TapCount > 0) {
				StartCoroutine(EnableBar());
			}
		}
	}

	private void EnableTapBarImage(int index)
	{
		TapCount--;
		// Slot index − 1 is the one TapBarViev greyed last: with TapCount 3, slot 2 is re-enabled.
		TapCoinsBar[index-1].UI_Data.Image = EnableBarImage;

		if (TapCount < 0) {
			TapCount=0;		}
	}






}
