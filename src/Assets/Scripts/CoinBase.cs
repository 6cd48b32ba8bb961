/*
 * Marks a coin object with its type and prize numbers.
 */
using UnityEngine;

public class CoinBase : MonoBehaviour
{
	public enum CoinType
	{
		CoinNormal,
		CoinPrize,
		GiantCoin,
		XP15,
		CoinWall
	}

	public CoinType cointType;
	public int prizeType;
	public int prizeSubType;
}
