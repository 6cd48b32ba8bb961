/*
 * Makes coin objects and handles coins that reach its trigger. CreateCoin uses one int both to
 * index CoinPrefabs and as the CoinType, so the prefab order must follow the enum order. When a
 * coin enters the trigger, it is removed from GameManager's CoinsList, and the count and score
 * rise by one. A sound plays when SoundManager.instance is set, and a prize coin is added to
 * PrizeManager and shown in PrizeView. The coin is then destroyed.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour
{
	public GameObject[] CoinPrefabs;
	public PrizeCollectView PrizeView;

	public CoinBase CreateCoin(int type, int prizeType, int prizeSubType, Vector3 position, Quaternion rotation)
	{
		GameObject go = (GameObject)Instantiate(CoinPrefabs[type]);
		go.transform.position = position;
		go.transform.rotation = rotation;

		CoinBase coin = go.GetComponent<CoinBase>();
		coin.cointType = (CoinBase.CoinType)type;
		coin.prizeType = prizeType;
		coin.prizeSubType = prizeSubType;

		return coin;
	}

	void OnTriggerEnter(Collider other)
	{
		CoinBase coin = other.GetComponent<CoinBase>();
		if (coin == null)
		{
			return;
		}

		GameManager.instance.CoinsList.Remove(coin);
		ScoreManager.instance.SetCoinsCount();
		ScoreManager.instance.SetScoreCoinsUp(1);

		if (SoundManager.instance)
		{
			SoundManager.instance.PlayPointSound(SoundManager.instance.GetSoundTypeOfCoin(coin), coin.transform.position);
		}

		if (coin.cointType == CoinBase.CoinType.CoinPrize)
		{
			PrizeManager.instance.AddPrize(coin.prizeType, coin.prizeSubType);
			PrizeView.gameObject.SetActive(true);
			PrizeView.VievPrizeTexture(coin.prizeType, coin.gameObject);
		}

		Destroy(coin.gameObject);
	}
}
