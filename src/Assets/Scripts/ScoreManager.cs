/*
 * Keeps the level, the spendable coin count and level progress as text in three UILabels, and
 * parses that text back to integers whenever a value is needed. The Score label has the form
 * "collected/target". SetScoreLoadData fills the labels from saved ScoreData or for a new game.
 * SetScoreCoinsUp adds collected coins and calls LevelUp once the target is reached. Each target
 * is 100 plus three per level above the first, added to the previous target. SetScoreTexture
 * scales a bar by progress between the previous and current target, derived from
 * currentLevelMaxCoins, so that field must be up to date before the bar is drawn.
 */
using UnityEngine;
using System;

public class ScoreManager : MonoBehaviour {


	public static ScoreManager instance;

	public UILabel CoinsCount;
	public UILabel Level;
	public UILabel Score;
	public UIDrawTexture ScoreTexture;
	public float MaxScaleScoreTexture;
	private int currenctCoins;
	private int currentLevelMaxCoins;
	private int oldLevelMaxCoins;
	private InfoViewManager infoViewManager;
	private int nGiantCount;
    private int targetStartScore = 100;

	#region - Unity override methods -

	private void Awake() 
	{
		// Assigned first so other scripts can reach this object through instance.
		instance = this;
		infoViewManager = FindObjectOfType(typeof(InfoViewManager)) as InfoViewManager;
		
		if (infoViewManager == null) {
			Debug.LogError ("InfoViewManager is not found!");
		}

		// The object survives scene loads, so instance and the labels stay valid.
		DontDestroyOnLoad (this);
	}

	// Use this for initialization
	void  Start () 
	{
        // Parsing waits one second after Start.
        Invoke("InitLevelBar", 1f);
	}

    public void InitLevelBar()
    {
        string scoreText = Score.UI_Data.Text;
        // Splits "150/203" into "150" and "203"; text without a slash makes Substring throw.
        string score = scoreText.Substring(0, scoreText.IndexOf("/"));

        var result = scoreText.Substring(scoreText.IndexOf("/") + 1, scoreText.Length - scoreText.IndexOf("/") - 1);

        SetScoreTexture(Convert.ToInt32(Level.UI_Data.Text), Convert.ToInt32(score), Convert.ToInt32(result));
    }

	#endregion

	#region - Utility methods -

	private int SetLevel()
	{
		int level = 0;
		// Returns 0 and changes nothing when the Level label is missing.
		if (Level)
		{
			int result = Convert.ToInt32(Level.UI_Data.Text);
			result +=1;
			level =result;
			Level.UI_Data.Text = result.ToString();

		} else 
		{
			Debug.LogError("Level Label is not assigned!");
		}

		return level;
	}

	/// <summary>
	/// method set max coins count for view coin Texture 
	/// </summary>
	/// <param name="_count"></param>
	public void SetScoreCoinsUp (int _count) 
	{
		if (Score) {

			string strScore = Score.UI_Data.Text;
			string StrScore = strScore.Substring (0, strScore.IndexOf ("/"));
			
			var result = strScore.Substring (strScore.IndexOf ("/") + 1, strScore.Length - strScore.IndexOf ("/") - 1);

			int ChangeScore = Convert.ToInt32 (StrScore);
			// Example: "95/100" plus 10 gives 105; the label briefly reads "105/100", then LevelUp
			// rewrites it as "105/203".
			ChangeScore +=_count;
			currenctCoins = ChangeScore;

			SetScoreTexture (Convert.ToInt32 (Level.UI_Data.Text), ChangeScore, currentLevelMaxCoins);
			
			Score.UI_Data.Text =  ChangeScore.ToString() + "/" + currentLevelMaxCoins.ToString ();

			if (ChangeScore >= currentLevelMaxCoins)
			{
				// Resets the per-level limit used by isBasicLevel.
				nGiantCount = 0;

				LevelUp(ChangeScore, currentLevelMaxCoins);
                infoViewManager.ViewLevelUp();

				AdManager.instance.ReportData(ChangeScore);
			}

		} else 
		{
			Debug.LogError("Score Label is not assigned!");
		}
	}

	///<summary>
	/// method set coins count 
	///</summary>
	public void SetCoinsCount ()
	{
		if (CoinsCount) {
			int result = Convert.ToInt32 (CoinsCount.UI_Data.Text);
			result+=1;

			CoinsCount.UI_Data.Text = result.ToString();

			
		} else {
			Debug.LogError ("CoinsCount Label is not assigned!");
		}
	}

	///<summary>
	/// method set coins count from party
	///</summary>
	public void SetPartyCoinsCount (int _count)
	{
		if (CoinsCount) {
			int result = Convert.ToInt32 (CoinsCount.UI_Data.Text);
			result+=_count;

			CoinsCount.UI_Data.Text = result.ToString();

			
		} else {
			Debug.LogError ("CoinsCount Label is not assigned!");
		}
	}
	
	public int GetCoinsCount()
	{
		// Throws if the label text is not an integer.
		return Convert.ToInt32 (CoinsCount.UI_Data.Text);
	}

	public int GetCurCount()
	{
		string strScore = Score.UI_Data.Text;
		string StrScore = strScore.Substring (0, strScore.IndexOf ("/"));
		return Convert.ToInt32 (StrScore);
	}

	public int GetLevelMaxCoinsCount()
	{
		return currentLevelMaxCoins;
	}

	
	public void SetScoreLoadData(ScoreData scoreData)
	{
		if (scoreData != null) 
		{
			Level.UI_Data.Text = scoreData.Level;
			CoinsCount.UI_Data.Text = scoreData.CoinsCount;
			Score.UI_Data.Text = scoreData.Score;

            // A saved Score without "/" makes Substring(0, -1) throw, and the catch appends a
            // computed target. Example: level 3 with currentLevelMaxCoins still 0 gives 0 + 100 +
            // 6 = 106.
            try
            {
                string coins = Score.UI_Data.Text.Substring(0, Score.UI_Data.Text.IndexOf("/"));
            }
            catch
            {
                int max = CalculateLevelCoins(Convert.ToInt32(Level.UI_Data.Text));
                Score.UI_Data.Text = Score.UI_Data.Text + "/" + max.ToString();
            }

		} else {
			Level.UI_Data.Text = "1";
            // New game: paid players start with 100 coins, others with 42, and progress is
            // "0/100".
            if (AdManager.instance.isPaid == AdManager.IsPaid.Yes)
            {
                CoinsCount.UI_Data.Text = "100";
            }
            else
            {
                CoinsCount.UI_Data.Text = "42";
            }
			Score.UI_Data.Text = "0/" + targetStartScore;

			currenctCoins=0;
		}		

		string strScore = Score.UI_Data.Text;
		string StrScore = strScore.Substring (0, strScore.IndexOf ("/"));
		var result = strScore.Substring (strScore.IndexOf ("/") + 1, strScore.Length - strScore.IndexOf ("/") - 1);

		int ChangeScore = Convert.ToInt32 (StrScore);
		// Set before SetScoreTexture, which derives the previous target from this field.
		currentLevelMaxCoins =Convert.ToInt32 (result);

        SetScoreTexture(Convert.ToInt32(Level.UI_Data.Text), ChangeScore, currentLevelMaxCoins);
	}

	public ScoreData GetScoreData()
	{
		ScoreData score = new ScoreData();
		score.Level = Level.UI_Data.Text;
		score.CoinsCount = CoinsCount.UI_Data.Text;
		score.Score = Score.UI_Data.Text;

		return score;
	}

	/// <summary>
	/// method set new max coins count for view coin Texture 
	/// </summary>
	/// <param name="level">Level.</param>
	/// <param name="coins">Coins.</param>
	/// <param name="levelCoins">Level coins.</param>
	private void SetScoreTexture (int level, int coins, int levelCoins)
	{

        Vector3 localScale = ScoreTexture.transform.localScale;
		
		oldLevelMaxCoins = CalculateOldMaxCoinsCount (level);

		float difCoins = coins - oldLevelMaxCoins;
		float difLevelCoins = levelCoins - oldLevelMaxCoins;

        // Example: level 2, target 203, previous target 100 and 150 coins give 0.9 × 50/103 ≈ 0.44
        // times the UI scale. A full bar reaches 0.9 of that scale.
        localScale.x =(0.9f * (difCoins /difLevelCoins)) * UIManager.instance.GetScale();

		ScoreTexture.transform.localScale = localScale ;
	}

	/// <summary>
	/// for level up coins
	/// </summary>
	/// <param name="count"></param>
	private void LevelUp(int count, int currentLevelCoins)
	{
		// The level is read before SetLevel increments it. From level 1 with target 100 this gives
		// 100 + 100 + 3 = 203 for level 2.
		int levelCoins = CalculateLevelCoins (Convert.ToInt32 (Level.UI_Data.Text) + 1);
		int level = SetLevel ();

        if (level % 10 == 0)
        {
        }
        else if (level % 5 == 0 && AdManager.instance)
        {
            AdManager.instance.AppReview();
        }

		Score.UI_Data.Text = count.ToString()+"/"+ levelCoins.ToString();
		// Updated before SetScoreTexture so that the previous target becomes the one just reached.
		// Surplus coins carry over, as in "105/203".
		currentLevelMaxCoins = levelCoins;

		SetScoreTexture (level, count, levelCoins);

        if (SoundManager.instance)
        {
            SoundManager.instance.PlayPointSound(SoundManager.SoundType.Sound_Levelup, transform.position);
        }
	}

	private int CalculateLevelCoins(int level)
	{
        // multipl is 3 × (level − 1). When each target is computed from the one before, targets
        // run 100, 203, 309, 418.
        int count = 3;
        int multipl = 0;
        for (int i = 1; i < level; i++)
        {
            multipl += count;
        }

		return currentLevelMaxCoins+ targetStartScore+ multipl;
	}



	/// <summary>
	/// Inverse of CalculateLevelCoins. Level 2 with target 203 gives 203 − 100 − 3 = 100, and level
	/// 1 with target 100 gives 0.
	/// </summary>
	private int CalculateOldMaxCoinsCount(int level)
	{
        int count = 3;
        int multipl = 0;
        for (int i = 1; i < level; i++)
        {
            multipl += count;
        }

      

		return currentLevelMaxCoins- targetStartScore - multipl;
	}


    public bool isBasicLevel()
    {
        // With targets 100, 203 and 309 this covers the first three levels. Random.Range with ints
        // excludes 3, so i == 1 has a one-in-three chance. nGiantCount resets on level-up, so at
        // most four calls per level return true.
        if (currentLevelMaxCoins < 310)
        {
            int i = UnityEngine.Random.Range(0, 3);

            if (i == 1 && nGiantCount < 4)
            {
                nGiantCount += 1;

                return true;
            }

            return false;

        }
        else
        {
           

            return false;
        }

    }
	#endregion
}
