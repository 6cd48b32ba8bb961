/*
 * Counts collected prizes for each (Type, SubType) pair in a serializable list that GameManager
 * saves and restores. AddPrize finds the pair's entry, or appends a new one at zero, then adds
 * one. SellPrize takes one away, drops the entry when it reaches zero, and credits PrizePrice
 * coins. It does nothing for a pair it does not hold.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PrizeItem
{
	public int Type;
	public int SubType;
	public int Count;
}

[System.Serializable]
public class PrizeRootTypeList
{
	public List<PrizeItem> Prizes = new List<PrizeItem>();
}

public class PrizeManager : MonoBehaviour
{
	public static PrizeManager instance;
	public int PrizePrice;
	public PrizeRootTypeList PrizeCollection = new PrizeRootTypeList();

	void Awake()
	{
		instance = this;
	}

	public void AddPrize(int Type, int SubType)
	{
		PrizeItem item = FindPrize(Type, SubType);
		if (item == null)
		{
			item = new PrizeItem();
			item.Type = Type;
			item.SubType = SubType;
			PrizeCollection.Prizes.Add(item);
		}
		item.Count++;
	}

	public void SellPrize(int Type, int SubType)
	{
		PrizeItem item = FindPrize(Type, SubType);
		if (item != null && item.Count > 0)
		{
			item.Count--;
			if (item.Count <= 0)
			{
				PrizeCollection.Prizes.Remove(item);
			}
			ScoreManager.instance.SetPartyCoinsCount(PrizePrice);
		}
	}

	private PrizeItem FindPrize(int Type, int SubType)
	{
		return PrizeCollection.Prizes.Find(p => p.Type == Type && p.SubType == SubType);
	}
}
