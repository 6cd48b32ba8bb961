/*
 * Saves a game session as pretty-printed JSON in Application.persistentDataPath/PlayerData.txt and
 * reads it back. SaveData copies these values into a new UserData tree: the mute flag, pause time,
 * score strings, prize list, and the type, prize and transform of each coin in GameManager's
 * CoinsList. It then writes that tree over the file. LoadData turns the file back into UserData,
 * and FirstPlay reports whether the file is absent. Convert and DeleteData work only on a separate
 * PlayerPrefs.txt in the same folder.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using JsonFx.Json;

public class SaveManager
{

	private static SaveManager _saveManager = null;

	private GameManager gameManager;
	private CoinManager coinManager;

	public SaveManager ()
	{

	}


	//attribute saveManger
	public static SaveManager saveManager { 
		// The instance is created on first access and reused afterwards, so every caller shares
		// it.
		get {
			if (_saveManager == null) {
				_saveManager=new SaveManager();
			}
			return _saveManager;
		}
	}


	//save game
	public void SaveData(GameManager manager, ScoreData scoreData,PrizeRootTypeList prizeList)
	{		
			CteateData(manager, scoreData,prizeList);
	}


	//load game
	public UserData LoadData()
	{
		// Stays null when no save file exists, so callers get null on a first run.
		UserData data = null;
		if(File.Exists(savePath)) {

			StreamReader sr = new StreamReader(savePath);
			string jsonString = sr.ReadToEnd();

			data = JsonReader.Deserialize<UserData>(jsonString);

			sr.Close();
		}

		return data;
	}

	//return path
	static private string savePath {
		get {
			return Application.persistentDataPath + "/PlayerData.txt";
		}

	}

	//is first start
	public bool FirstPlay() {
		return !File.Exists(savePath);
	}

	//create save data instance
	void CteateData(GameManager manager, ScoreData scoreData,PrizeRootTypeList prizeList)
	{
		// A fresh object is built on each save, so the file holds only the latest snapshot.
		UserData data = new UserData();
		data.Mute = manager.Mute;
		data.PauseTime =manager.GetPauseTime();
		data.Level = scoreData.Level;
		data.LastExitTime = SaveTime();
		data.CoinsCount = scoreData.CoinsCount;
		data.Score = scoreData.Score;
		data.PrizeCollection =prizeList;

		if(manager.CoinsList.Count > 0) {
			for(int i = 0; i < manager.CoinsList.Count; i++) {
				CoinData coin = new CoinData();
				// Names are positional: the third coin in CoinsList is saved as "Coin 2".
				coin.CoinName = "Coin " + i;
				coin.CoinType = (int)manager.CoinsList[i].cointType;
				coin.PrizeType = manager.CoinsList[i].prizeType;
				coin.PrizeSubType = manager.CoinsList[i].prizeSubType;
				coin.PositionX = manager.CoinsList[i].transform.position.x;
				coin.PositionY = manager.CoinsList[i].transform.position.y;
				coin.PositionZ = manager.CoinsList[i].transform.position.z;
				// The raw quaternion components are stored, so a loader must rebuild the rotation
				// from X, Y, Z and W together.
				coin.RotationX = manager.CoinsList[i].transform.rotation.x;
				coin.RotationY = manager.CoinsList[i].transform.rotation.y;
				coin.RotationZ = manager.CoinsList[i].transform.rotation.z;
				coin.RotationW = manager.CoinsList[i].transform.rotation.w;
				if(coin != null)
					data.Coins.Add(coin);
			}
		}

		if(data != null) {

			JsonWriterSettings settings = new JsonWriterSettings();
			settings.PrettyPrint = true;
			
			JsonDataWriter writer = new JsonDataWriter(settings);
			
			System.IO.StringWriter str = new System.IO.StringWriter();
			writer.Serialize(str, data);
			string jsonString = str.ToString();
			
			// CreateText replaces any existing file, overwriting the previous save.
			StreamWriter streamWriter = File.CreateText(savePath);
			streamWriter.Write(jsonString);
			streamWriter.Close();
			
		}
	}


	//return path
	static private string convetPath {
		get {
			return Application.persistentDataPath + "/PlayerPrefs.txt";
		}
		
	}

	public bool Convert ()
	{
		return File.Exists(convetPath);
	}

	public void DeleteData()
	{
		if(File.Exists(convetPath))
		{
			File.Delete(convetPath);
		}
	}

	//return save time
	string SaveTime() 
	{
		// Local time in the current culture's default format.
		return System.DateTime.Now.ToString();
	}
}



//top root
[System.Serializable]
public class UserData 
{
	public bool IsFirstPlay=true;
	public List<CoinData> Coins = new List<CoinData>();
	public bool Mute;
	public float PauseTime;
	public string Level;
	public string CoinsCount;
	public string Score;
	public PrizeRootTypeList PrizeCollection;
	public string LastExitTime;
	public bool Notification;
}

[System.Serializable]
public class CoinData {
	
	public string CoinName;
	public int CoinType;
	public int PrizeType;
	public int PrizeSubType;

	public float PositionX = 0f;
	public float PositionY = 0f;
	public float PositionZ = 0f;
	public float RotationX = 0f;
	public float RotationY = 0f;
	public float RotationZ = 0f;
	public float RotationW = 0f;

}
