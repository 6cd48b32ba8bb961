using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Prime31;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Theory]
	[InlineData(AdManager.IsPaid.No, "42")]
	[InlineData(AdManager.IsPaid.Yes, "100")]
	public void FirstPlayLoadsMainGameAtLevelOne(AdManager.IsPaid paid, string wallet)
	{
		Start(() => AdManager.instance.isPaid = paid);
		Assert.Null(GameObject.Find("Loader"));
		Assert.True(GameObject.Find("AdManager") && TapjoySample.instance);
		Assert.Equal(new[] { "1", wallet, "0/100" }, Hud());
		Assert.DoesNotContain("Error", Printed);
	}
}

public class CoinTests : Play
{
	[Fact]
	public void ATapInTheZoneDropsACoinThere()
	{
		Start();
		Tap(200, 568);
		CoinBase coin = Assert.Single(GameManager.instance.CoinsList);
		Assert.Equal(-120 / 56.8f, coin.transform.position.x, 3);
		Assert.Equal("41", Text("CoinsCount"));
		Assert.Equal("BarOff", Find<UIDrawTexture>("Bar1").UI_Data.Image.name);
	}

	[Fact]
	public void TapsOutsideTheZoneOrOutOfPlayOrPastTheBarDropNothing()
	{
		Start();
		Tap(320, 100);
		GameManager.instance.gameMode = GameManager.GameMode.ViewMenu;
		Tap(320, 568);
		GameManager.instance.gameMode = GameManager.GameMode.Playing;
		for (int i = 0; i < 6; i++) Tap(320, 568);
		Assert.Equal(5, GameManager.instance.CoinsList.Count);
		Assert.Equal("37", Text("CoinsCount"));
	}

	[Fact]
	public void AnEmptyWalletShowsTheShopAlert()
	{
		Start();
		ScoreManager.instance.SetPartyCoinsCount(-42);
		Tap(320, 568);
		Assert.Empty(GameManager.instance.CoinsList);
		Assert.True(GameObject.Find("ShopAlert"));
	}

	[Fact]
	public void AfterAWhileWithoutTapsTheBarRefillsAndTheHintBlinks()
	{
		Start();
		Tap(320, 568);
		Tap(320, 568);
		MeshRenderer hint = Find<MeshRenderer>("TouchZone");
		Assert.False(hint.enabled);
		Engine.Run(2.5f);
		TapManager tap = Find<TapManager>("TapManager");
		Assert.Equal(0, tap.TapCount);
		Assert.All(tap.TapCoinsBar, bar => Assert.Equal("BarOn", bar.UI_Data.Image.name));
		bool shown = hint.enabled;
		Engine.Run(1.1f);
		Assert.NotEqual(shown, hint.enabled);
	}

	[Theory]
	[InlineData(CoinBase.CoinType.CoinNormal, "CoinCollected")]
	[InlineData(CoinBase.CoinType.XP15, "BonusCollected")]
	[InlineData(CoinBase.CoinType.CoinWall, "OpenWall")]
	public void ACoinAtTheCollectorPaysScoresAndSounds(CoinBase.CoinType type, string sound)
	{
		Start();
		CoinBase coin = Find<CoinManager>("Collector").CreateCoin((int)type, 0, 0, new Vector3(0, 3, 0), Quaternion.identity);
		GameManager.instance.AddCon(coin);
		Program.Fall();
		Assert.Empty(GameManager.instance.CoinsList);
		Assert.False(coin);
		Assert.Equal(new[] { "1", "43", "1/100" }, Hud());
		Assert.Equal(0.009f, ScoreManager.instance.ScoreTexture.transform.localScale.x, 4);
		Assert.Contains("sound " + sound, Printed);
	}
}

public class LevelTests : Play
{
	[Fact]
	public void ReachingTheLevelMaxLevelsUpAndReportsTheScore()
	{
		Start();
		ScoreManager.instance.SetScoreCoinsUp(99);
		Tap(320, 568);
		Program.Fall();
		Assert.Equal(new[] { "2", "42", "100/203" }, Hud());
		Assert.True(GameObject.Find("LevelUpView"));
		Assert.Equal(GameManager.GameMode.ViewMenu, GameManager.instance.gameMode);
		Assert.Equal(100, PlayGameServices.scores[Leaderboard_API.leaderboard_android]);
		Assert.Contains("sound LevelUp", Printed);
		Program.Press("ContinueButton");
		Assert.Null(GameObject.Find("LevelUpView"));
		Assert.Equal(GameManager.GameMode.Playing, GameManager.instance.gameMode);
	}

	[Fact]
	public void EachLevelNeedsThreeMoreAndEveryFifthButNotTenthAsksForAReview()
	{
		Start();
		List<string> scores = new List<string>();
		for (int level = 1; level <= 10; level++)
		{
			ScoreManager.instance.SetScoreCoinsUp(ScoreManager.instance.GetLevelMaxCoinsCount() - ScoreManager.instance.GetCurCount());
			scores.Add(Text("Score"));
		}
		Assert.Equal(new[] { "100/203", "203/309", "309/418", "418/530" }, scores.Take(4));
		Assert.Equal("11", Text("Level"));
		Assert.Contains("Congratulations! You made it to Level 5! Please rate or review Coin Pusher", Printed);
		Assert.DoesNotContain("Level 10!", Printed);
	}
}

public class SaveTests : Play
{
	[Fact]
	public void PauseSavesAndTheNextStartRestores()
	{
		Start();
		Tap(200, 568);
		Tap(400, 568);
		Program.Fall();
		PrizeManager.instance.AddPrize(2, 1);
		GameManager.instance.Mute = false;
		Engine.Send("OnApplicationPause", true);
		Assert.Contains("\"Score\": \"1/100\"", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerData.txt")));
		Engine.Reset();
		Start();
		Assert.Equal(new[] { "1", "41", "1/100" }, Hud());
		Assert.Equal(80 / 56.8f, Assert.Single(GameManager.instance.CoinsList).transform.position.x, 3);
		Assert.False(GameManager.instance.Mute);
		Assert.Equal(1, PrizeManager.instance.PrizeCollection.Prizes.Single(p => p.Type == 2 && p.SubType == 1).Count);
	}

	[Fact]
	public void AnOldPlayerPrefsFileIsDeletedAtStart()
	{
		string old = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		File.WriteAllText(old, "");
		Start();
		Assert.False(File.Exists(old));
	}
}

public class PrizeTests : Play
{
	[Fact]
	public void ACollectedPrizeIsShownKeptAndSoldOnce()
	{
		Start();
		GameManager.instance.AddCon(Find<CoinManager>("Collector").CreateCoin(1, 3, 0, new Vector3(0, 3, 0), Quaternion.identity));
		Program.Fall();
		Assert.Equal("TexturePrize3", Find<PrizeCollectView>("PrizeView").TargerTexture.UI_Data.Image.name);
		GameObject copy = GameObject.Find("CoinPrize(Clone)(Clone)");
		Assert.Null(copy.GetComponent<CoinBase>());
		Assert.Null(copy.GetComponent<Rigidbody>());
		Assert.Null(copy.GetComponent<MeshCollider>());
		Assert.Empty(copy.transform.Cast<Transform>());
		Engine.Run(1.6f);
		Assert.False(copy);
		Assert.Null(GameObject.Find("PrizeView"));
		Find<SellPrize>("SellPrize").Type = 3;
		Program.Press("SellPrize");
		Assert.Equal("93", Text("CoinsCount"));
		Assert.Empty(PrizeManager.instance.PrizeCollection.Prizes);
		Program.Press("SellPrize");
		Assert.Equal("93", Text("CoinsCount"));
	}
}

public class WheelTests : Play
{
	static float Angle(SpinWeelManager spin, string field)
	{
		return (float)typeof(SpinWeelManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(spin);
	}

	[Fact]
	public void TheWheelSpinsStopsOnASectorAndPaysIt()
	{
		Start();
		Program.Press("WheelKey");
		Tap(320, 568);
		Assert.Empty(GameManager.instance.CoinsList);
		SpinWeelManager spin = SpinWeelManager.instance;
		Program.Press("StartButton");
		Engine.Run(3);
		Assert.Equal(360f, Angle(spin, "angleVelocity"));
		Program.Press("StopButton");
		Engine.Run(8);
		float angle = Angle(spin, "angleCurrent");
		Assert.Equal(0f, angle % 18);
		int won = spin.coinsCount[(int)angle / 18];
		Assert.Equal("You just won " + won + " coins!", spin.ViewerText.UI_Data.Text);
		Assert.Equal((42 + won).ToString(), Text("CoinsCount"));
		Engine.Run(3);
		Assert.Null(GameObject.Find("SpinWheel"));
		Assert.Equal(GameManager.GameMode.Playing, GameManager.instance.gameMode);
	}
}

public class ShopTests : Play
{
	[Fact]
	public void TheStoreAnswersUnpaidAndOnlyATestsPurchasePays()
	{
		Start();
		Program.Press("1.CoinsKey");
		Program.Press("Pursh1");
		Assert.Contains("purchase failed called with error", Printed);
		Assert.Equal("42", Text("CoinsCount"));
		GoogleIAB.purchaseSucceedsForTest = true;
		Program.Press("Pursh4");
		Assert.Equal("1842", Text("CoinsCount"));
	}

	[Fact]
	public void EachProductHasAnIdByPlatformAndPaidStateAndItsCoins()
	{
		Start();
		AdManager ads = AdManager.instance;
		ads.isPaid = AdManager.IsPaid.Yes;
		Assert.Equal(Inapp_API.inapp_100coins_google, ads.PurchCoins(PurchCoin.One, false));
		ads.appIs = AdManager.AppIs.iPad;
		Assert.Equal(Inapp_API.inapp_350coins_ipad_paid, ads.PurchCoins(PurchCoin.Two, false));
		ads.appIs = AdManager.AppIs.Amazon;
		ads.isPaid = AdManager.IsPaid.No;
		Assert.Equal(Inapp_API.inapp_750coins_amazon, ads.PurchCoins(PurchCoin.Three, false));
		int[] coins = { 120, 455, 1050, 1800 };
		for (int i = 0; i < 4; i++)
		{
			int before = ScoreManager.instance.GetCoinsCount();
			ads.PurchaseSuccessed(ads.PurchCoins((PurchCoin)i, false));
			Assert.Equal(before + coins[i], ScoreManager.instance.GetCoinsCount());
		}
	}

	[Fact]
	public void ClosingTheShopWithoutBuyingOffersFreeCoinsFromTheSecondTimeOn()
	{
		Start();
		ViewAdInClose.g_firstRun = false;
		Program.Press("1.CoinsKey");
		Program.Press("BackButton");
		Program.Press("1.CoinsKey");
		Program.Press("Pursh1");
		Program.Press("BackButton");
		Assert.Null(GameObject.Find("FreeCoinAlert"));
		Program.Press("1.CoinsKey");
		Program.Press("BackButton");
		Assert.True(GameObject.Find("FreeCoinAlert"));
	}
}

public class SocialTests : Play
{
	[Fact]
	public void ButtonsReachTheSocialAndAdServices()
	{
		Start();
		Assert.Contains("Chartboost: show interstitial", Printed);
		foreach (string button in new[] { "Facebook", "Leaderboard", "MoreGames", "FreeGames", "MoreCoins", "FreeCoins" }) Program.Press(button);
		Assert.Contains("OpenURL " + Facebook_API.osx_facebook_url, Printed);
		Assert.Contains("PlayGameServices: " + Leaderboard_API.leaderboard_android + " best", Printed);
		Assert.Contains("Chartboost: show more apps", Printed);
		Assert.Contains("Upsight: show interstitial", Printed);
		Assert.Equal(2, Printed.Split("Tapjoy: show promotion").Length - 1);
	}

	[Fact]
	public void FacebookPostsOnlyWithASessionAndTheUserDataReachesItsBoard()
	{
		Start();
		AdSocial.Instance.FacebookPostMessage("hello");
		Assert.Contains("Facebook: login asks user_games_activity", Printed);
		Assert.DoesNotContain("Facebook posting", Printed);
		FacebookAndroid.sessionOpenForTest = true;
		AdSocial.Instance.FacebookPostMessage("hello");
		Assert.Contains("Facebook posting is completed successfully.", Printed);
		AdSocial.Instance.AddUserData(7, "board");
		Assert.Equal(7, PlayGameServices.scores["board"]);
	}

	[Fact]
	public void WideScreensGetTheMoPubBanner()
	{
		Screen.width = 768;
		Screen.height = 1024;
		Start();
		Assert.Contains("MoPub: banner " + Mopub_API.mopub_appid_android, Printed);
	}
}

public class MenuTests : Play
{
	[Fact]
	public void MenusOpenAndCloseAndAHiddenOneIsNeitherDrawnNorPressed()
	{
		Start();
		Assert.True(GameObject.Find("HelpText"));
		Program.Press("1.CoinsKey");
		Assert.Null(GameObject.Find("HelpText"));
		Assert.Null(GameObject.Find("TargetObjects"));
		Assert.Equal(GameManager.GameMode.ViewMenu, GameManager.instance.gameMode);
		Rect pursh = Find<UIBase>("Pursh1").RectElement;
		Program.Press("BackButton");
		Assert.True(GameObject.Find("TargetObjects"));
		Assert.Null(GameObject.Find("Shop"));
		Assert.Equal(GameManager.GameMode.Playing, GameManager.instance.gameMode);
		Tap(pursh.x + 1, pursh.y + 1);
		Assert.DoesNotContain(GUI.drawn, d => d.Key == "[Pursh1]");
		Assert.DoesNotContain("purchase", Printed);
		Assert.DoesNotContain("Error", Printed);
	}
}

public class SoundTests : Play
{
	[Fact]
	public void SoundsPlayOnlyWhileMuteIsSetAndTheirSourceGoesAfterTheClip()
	{
		Start();
		SoundManager sound = SoundManager.instance;
		sound.AudioPlay(SoundManager.SoundType.Sound_None);
		Assert.Null(sound.GetComponent<AudioSource>());
		sound.AudioPlay(SoundManager.SoundType.Sound_Shake);
		Assert.NotNull(sound.GetComponent<AudioSource>());
		Engine.Run(1.6f);
		Assert.Null(sound.GetComponent<AudioSource>());
		GameManager.instance.Mute = false;
		sound.AudioPlay(SoundManager.SoundType.Sound_Regeneration);
		sound.PlayPointSound(SoundManager.SoundType.Sound_Regeneration, new Vector3(0, 0, 0));
		Assert.Null(sound.GetComponent<AudioSource>());
		Assert.Contains("sound Shake", Printed);
		Assert.DoesNotContain("Regeneration", Printed);
		Assert.Equal(1.5f, sound.GetPrizeSoundLenght());
	}
}

public class TextTests : Play
{
	[Theory]
	[InlineData(SystemLanguage.English, "English")]
	[InlineData(SystemLanguage.Russian, "Russian")]
	public void TheSystemLanguagePicksItsFile(SystemLanguage language, string name)
	{
		Application.systemLanguage = language;
		Start();
		XmlElement root = (XmlElement)typeof(Localisation).GetField("rootElement", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.Equal(name, root.GetAttribute("name"));
	}

	[Fact]
	public void LabelsAndTextsGetTheirTexts()
	{
		Start();
		Find<IdentTextLabel>("HelpText").SetText(1);
		Assert.Equal("Coins that fall off the table fill the level bar.", Text("HelpText"));
		Assert.Equal("Coin Pusher", Find<GUIText>("Title").text);
	}
}

public class ScreenTests : Play
{
	[Fact]
	public void AnotherScreenScalesSizesFontsAndPositions()
	{
		Screen.width = 768;
		Screen.height = 1024;
		Start();
		UIBase button = Find<UIBase>("Facebook");
		Assert.Equal(108f, button.RectElement.width, 3);
		Assert.Equal(28, button.UI_Data.Style.fontSize);
		Assert.Equal(420f, button.RectElement.x, 2);
		Assert.Equal((0.75f - 640 / 1136f) * 280, GameObject.Find("Bottom").transform.localPosition.y, 2);
		Assert.Equal(new Rect(0, 0, 768, 1024), Find<UIBase>("Background").RectElement);
	}

	[Theory]
	[InlineData(360, 640, -12f)]
	[InlineData(1080, 1920, -8f)]
	public void ShortAndTallScreensMoveTheCamera(int width, int height, float z)
	{
		Screen.width = width;
		Screen.height = height;
		Start();
		Assert.Equal(z, Camera.main.transform.position.z);
	}
}

public class GuiTests : Play
{
	[Fact]
	public void ElementsAreDrawnInDepthOrderAndOnlyAClickInsideAButtonPressesIt()
	{
		Start();
		List<string> drawn = GUI.drawn.Select(d => d.Key).ToList();
		Assert.True(drawn.IndexOf("[LevelBar]") < drawn.IndexOf("0/100"));
		Assert.Equal(new Rect(260, 20, 300, 40), GUI.drawn.First(d => d.Key == "0/100").Value);
		Rect board = Find<UIBase>("Leaderboard").RectElement;
		Tap(board.x + board.width + 1, board.y + 1);
		Assert.DoesNotContain(" best ", Printed);
		Tap(board.x + board.width - 1, board.y + 1);
		Assert.Contains(" best ", Printed);
	}
}
