/*
 * Holds the game state that other scripts reach through the static instance: the mode, the mute
 * flag, the coins on the table and the tap-bar timer. Start deletes saved data when Convert
 * returns true. It then rebuilds each saved coin through CoinManager, appends it to CoinsList, and
 * hands ScoreManager the score data, or null when LoadData gives null. Update starts the tap bar
 * once WaitTime has passed and taps remain, and SetZeroWait restarts that wait. A pause or a quit
 * writes everything back through SaveManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;

	public enum GameMode
	{
		Welcome = 0,
		Playing = 1,
		ViewMenu = 2
	}

	public GameMode gameMode;
	public bool Mute;
	public List<CoinBase> CoinsList = new List<CoinBase>();
	public float WaitTime;
	public GameObject ShopAlert;

	private CoinManager coinManager;
	private TapManager tapManager;
	private TapZoneViewer tapZoneViewer;
	private float waitTime;
	private bool isEnableBar;
	private float pauseTime;

	void Awake()
	{
		// Set in Awake, which Unity runs before any Start in the scene, so other scripts can read
		// instance in their Start.
		instance = this;
	}

	void Start()
	{
		coinManager = FindObjectOfType(typeof(CoinManager)) as CoinManager;
		tapManager = FindObjectOfType(typeof(TapManager)) as TapManager;
		tapZoneViewer = FindObjectOfType(typeof(TapZoneViewer)) as TapZoneViewer;

		if (SaveManager.saveManager.Convert())
		{
			SaveManager.saveManager.DeleteData();
		}

		UserData data = SaveManager.saveManager.LoadData();
		ScoreData scoreData = null;

		if (data != null)
		{
			scoreData = new ScoreData();
			scoreData.Level = data.Level;
			scoreData.CoinsCount = data.CoinsCount;
			scoreData.Score = data.Score;
			Mute = data.Mute;

			foreach (CoinData c in data.Coins)
			{
				AddCon(coinManager.CreateCoin(c.CoinType, c.PrizeType, c.PrizeSubType,
					new Vector3(c.PositionX, c.PositionY, c.PositionZ),
					new Quaternion(c.RotationX, c.RotationY, c.RotationZ, c.RotationW)));
			}

			if (data.PrizeCollection != null)
			{
				PrizeManager.instance.PrizeCollection = data.PrizeCollection;
			}
		}

		ScoreManager.instance.SetScoreLoadData(scoreData);
	}

	void Update()
	{
		waitTime += Time.deltaTime;

		// isEnableBar keeps the coroutine from starting again on every later frame; only
		// SetZeroWait clears it.
		if (!isEnableBar && waitTime > WaitTime && tapManager && tapManager.TapCount > 0)
		{
			isEnableBar = true;
			tapManager.StartCoroutine(tapManager.EnableBar());
			SetTapZoneState(true);
		}
	}

	void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			pauseTime = Time.time;
			Save();
		}
	}

	void OnApplicationQuit()
	{
		Save();
	}

	private void Save()
	{
		SaveManager.saveManager.SaveData(this, ScoreManager.instance.GetScoreData(), PrizeManager.instance.PrizeCollection);
	}

	public float GetPauseTime()
	{
		return pauseTime;
	}

	public void SetZeroWait()
	{
		waitTime = 0;
		isEnableBar = false;
	}

	public void SetTapZoneState(bool state)
	{
		tapZoneViewer.SetTouch(state);
	}

	public void AddCon(CoinBase coin)
	{
		CoinsList.Add(coin);
	}

	public void ShopAlertView()
	{
		ShopAlert.SetActive(true);
	}
}
