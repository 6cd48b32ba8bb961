/*
 * Holds a level, coin count and score, all as strings.
 */
using UnityEngine;

public class ScoreData  {

	//0
	public string Level;
	//1
	public string CoinsCount;
	//2
	public string Score;

}
