// The start: plays the engine's part for the scripts. It builds the levels that Unity would load from
// scene files (the game's objects with their inspector values), runs frames, and turns typed lines into
// taps, presses, waits, coin contacts and app pauses, printing what the GUI drew after each line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// The optional first argument gives the screen as WIDTHxHEIGHT: 640x1136 sets width 640
		// and height 1136. Without an x, size[1] is out of range and Main throws before any level
		// loads.
		if (args.Length > 0)
		{
			string[] size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		// Levels are registered by name before the first LoadLevel, which refers to them only by
		// that name.
		Register();
		Engine.LoadLevel("Loader");
		Engine.Run(1.2f);
		Print();
		string line;
		// Input ends at the end of the stream or at a line that trims to quit. Either way
		// OnApplicationQuit is sent afterwards, which makes GameManager save.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			// Splitting on single spaces keeps empty words, so a doubled space leaves word[1]
			// empty and float.Parse throws. A blank line gives an empty word[0] and reaches the
			// usage text.
			string[] word = line.Trim().Split(' ');
			switch (word[0])
			{
			case "tap": Tap(float.Parse(word[1]), float.Parse(word[2])); break;
			// Takes the whole rest of the trimmed line after the five letters of press, so a name
			// with spaces, such as Main Camera, arrives in one piece.
			case "press": Press(line.Trim().Substring(5).Trim()); break;
			case "wait": Engine.Run(float.Parse(word[1])); break;
			case "fall": Fall(); break;
			// Only a pause with true is sent, never a resume; GameManager records the time and
			// saves on it.
			case "pause": Engine.Send("OnApplicationPause", true); Engine.Frame(); break;
			default: Console.WriteLine("lines: tap X Y | press NAME | wait SECONDS | fall | pause | quit"); break;
			}
			// Every line, unknown ones included, gets this extra frame before printing, so wait 0
			// still advances one frame and a tap advances two.
			Engine.Frame();
			Print();
		}
		Engine.Send("OnApplicationQuit");
	}

	// What the GUI drew in the last frame.
	static void Print()
	{
		Console.WriteLine("screen: " + string.Join(" | ", GUI.drawn.Select(d => d.Key)));
	}

	// A click at a screen point, origin top left as the GUI's.
	public static void Tap(float x, float y)
	{
		// Flips y into a bottom-left origin: on a screen 1136 high, tap 100 100 becomes Click(100,
		// 1036).
		Engine.Click(x, Screen.height - y);
		// Runs the frame that handles the click here, so Press and the tap command both see its
		// effects before Main's own frame.
		Engine.Frame();
	}

	// A click in the middle of the named object's on-screen rect, or of the button drawn with that name.
	public static void Press(string name)
	{
		GameObject go = GameObject.Find(name);
		UIBase ui = go ? go.GetComponent<UIBase>() : null;
		// A UIBase object supplies its own RectElement. Otherwise the drawn entry keyed [NAME] is
		// used, and when there is none, FirstOrDefault yields a Rect of zeros.
		Rect rect = ui ? ui.RectElement : GUI.drawn.FirstOrDefault(d => d.Key == "[" + name + "]").Value;
		// A zero width counts as not found only when no UIBase was found; a UIBase with an empty
		// RectElement is still tapped, at its corner.
		if (!ui && rect.width == 0)
		{
			Console.WriteLine("nothing named " + name + " on screen");
			return;
		}
		// Taps the centre: a rect at (20, 860) sized 90 by 50 is tapped at (65, 885).
		Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	// The physics' part: the oldest coin on the table reaches the collector.
	public static void Fall()
	{
		if (GameManager.instance.CoinsList.Count == 0 || !GameObject.Find("Collector"))
		{
			Console.WriteLine("no coin reaches the collector");
			return;
		}
		// CoinsList[0] is the coin added longest ago, since AddCon appends. The collector's
		// trigger removes that coin from the list, so repeated falls work through the coins in
		// order.
		Engine.Trigger(GameObject.Find("Collector"), GameManager.instance.CoinsList[0].collider);
		Engine.Frame();
	}

	public static void Register()
	{
		Engine.AddLevel("Loader", Loader);
		Engine.AddLevel("MainGame", MainGame);
	}

	static void Loader()
	{
		Obj("Loader", null, 0, 0, 0).AddComponent<AsyncLoader>();
		GameObject ads = Obj("AdManager", null, 0, 0, 0);
		ads.AddComponent<AdManager>();
		ads.AddComponent<StoreKitEventListener>();
		Obj("Tapjoy", null, 0, 0, 0).AddComponent<TapjoySample>();
	}

	static void MainGame()
	{
		GameObject uiCamera = Obj("UICamera", null, 0, 0, 0);
		Camera camera = uiCamera.AddComponent<Camera>();
		camera.orthographic = true;
		// Half the 1136-pixel target height, so on a screen 1136 high one world unit is one pixel,
		// which matches TargetResolution and the UI helper's GUI-pixel placement.
		camera.orthographicSize = 568;
		uiCamera.AddComponent<UIManager>().TargetResolution = new Vector2(640, 1136);
		uiCamera.AddComponent<UICamera>();

		GameObject mainCamera = Obj("Main Camera", null, 0, 0, -10);
		mainCamera.tag = "MainCamera";
		Camera main = mainCamera.AddComponent<Camera>();
		main.orthographic = true;
		// Ten world units above and below the centre: on a screen 1136 high that gives 1136 / 2 /
		// 10 = 56.8 pixels per unit.
		main.orthographicSize = 10;
		mainCamera.AddComponent<Ratio>();

		GameManager game = Obj("GameManager", null, 0, 0, 0).AddComponent<GameManager>();
		game.gameMode = GameManager.GameMode.Playing;
		game.Mute = true;
		// GameManager.Update waits until more than 2 seconds have passed, with TapManager.TapCount
		// above zero, before it enables the tap bar.
		game.WaitTime = 2;

		UI<UIDrawTexture>("Background", null, 0, 0, 0, Art("Background", 10, 10)).sizeSate = UIDrawTexture.SizeSate.FullScreen;

		// The HUD and its buttons.
		Transform hud = Obj("HUD", null, 0, 0, 0).transform;
		hud.gameObject.AddComponent<UIPanel>().consideYReposition = UIPanel.ConsideYReposition.Top;
		ScoreManager score = Obj("ScoreManager", null, 0, 0, 0).AddComponent<ScoreManager>();
		score.Level = Label("Level", hud, 20, 20, "");
		score.CoinsCount = Label("CoinsCount", hud, 140, 20, "");
		score.Score = Label("Score", hud, 260, 20, "");
		score.ScoreTexture = UI<UIDrawTexture>("ScoreTexture", hud, 400, 30, -1, Art("LevelBar", 200, 20));
		score.MaxScaleScoreTexture = 0.9f;
		UILabel helpText = Label("HelpText", hud, 20, 140, "Tap the table to drop coins.");
		helpText.gameObject.AddComponent<IdentTextLabel>().resultRoot = "Help";
		Menu(Obj("Help", hud, 0, 0, 0), null, helpText.gameObject);

		Transform bottom = Obj("Bottom", null, 0, 0, 0).transform;
		bottom.gameObject.AddComponent<UIPanel>().consideYReposition = UIPanel.ConsideYReposition.Down;
		Button("Facebook", bottom, 350, 860).AddComponent<MenuPanelButton>().buttonState = MenuPanelButton.ButtonState.Facebook;
		Button("Leaderboard", bottom, 460, 860).AddComponent<MenuPanelButton>().buttonState = MenuPanelButton.ButtonState.GameCenter;
		Button("MoreGames", bottom, 20, 920).AddComponent<MenuPanelButton>().buttonState = MenuPanelButton.ButtonState.MoreGames;
		Button("FreeGames", bottom, 125, 920).AddComponent<RightMenuButton>().state = RightMenuButton.RB_State.FreeGames;
		Button("MoreCoins", bottom, 230, 920).AddComponent<RightMenuButton>().state = RightMenuButton.RB_State.MoreCoins;
		Button("AddScore", bottom, 335, 920).AddComponent<ButtonAction>().buttonInit = ButtonAction.ButtonInit.AddGC_Data;
		Button("ListScores", bottom, 440, 920).AddComponent<ButtonAction>().buttonInit = ButtonAction.ButtonInit.ListGC_Data;
		Button("PostFacebook", bottom, 545, 920).AddComponent<ButtonAction>().buttonInit = ButtonAction.ButtonInit.FB_PostMessage;
		UIButton1 freeCoins = Obj("FreeCoins", null, 0, 0, 0).AddComponent<UIButton1>();
		freeCoins.Style = new GUIStyle();
		freeCoins.Tex = Art("FreeCoins", 200, 100);
		freeCoins.gameObject.AddComponent<ShowFreeCoin>();
		Obj("InitSocial", null, 0, 0, 0).AddComponent<InitSocial>();
		Obj("Title", null, 0, 0, 0).AddComponent<GUIText>().gameObject.AddComponent<TextIdent>().Text = "Coin Pusher";

		// The table: the touch zone with its hint, the drop point, the collector, the tap bar.
		Transform table = Obj("TargetObjects", null, 0, 0, 0).transform;
		GameObject zone = Obj("TouchZone", table, 0, 0, 0);
		// With Collider bounds as a unit box, this covers x from -5 to 5 and y from -4 to 4.
		// Through the main camera set above, on a 640 by 1136 screen, that is GUI x 36 to 604 and
		// y about 341 to 795, so tap 320 568 lies over its middle.
		zone.transform.localScale = new Vector3(10, 8, 1);
		zone.AddComponent<BoxCollider>();
		zone.AddComponent<MeshRenderer>();
		zone.AddComponent<TapZoneViewer>();
		TapManager tap = Obj("TapManager", table, 0, 0, 0).AddComponent<TapManager>();
		tap.TargetFirstScreenTransform = Obj("DropPoint", table, 0, 3, -1).transform;
		tap.TouchObjectTransform = zone.transform;
		tap.EnableBarImage = Art("BarOn", 40, 40);
		tap.DisableBarImage = Art("BarOff", 40, 40);
		for (int i = 0; i < 5; i++) tap.TapCoinsBar.Add(UI<UIDrawTexture>("Bar" + (i + 1), hud, 20 + i * 50, 80, -1, tap.EnableBarImage));
		GameObject collector = Obj("Collector", table, 0, -6, 0);
		collector.transform.localScale = new Vector3(12, 1, 1);
		collector.AddComponent<BoxCollider>();
		CoinManager coins = collector.AddComponent<CoinManager>();
		// Enum.GetNames lists the names in value order, so CoinPrefabs[i] is the prefab for
		// CoinType i. CreateCoin relies on this when it indexes by type and casts the same int
		// back; for example, index 1 is CoinPrize, the coin with the ribbon.
		coins.CoinPrefabs = Enum.GetNames(typeof(CoinBase.CoinType)).Select(Coin).ToArray();
		Obj("ShakeEffect", table, 0, 0, 0).AddComponent<ShakeReposition>().Target = score.ScoreTexture.gameObject;

		SoundManager sound = Obj("SoundManager", null, 0, 0, 0).AddComponent<SoundManager>();
		// Every public AudioClip field of SoundManager gets a clip named after the field, so clip
		// fields can be added or renamed without touching this line. Fields of other types are
		// left alone.
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sound, new AudioClip { name = field.Name, length = 1.5f });

		// The order here sets LandXML's order: index 0 reads English.xml and index 1 reads
		// Russian.xml from the streaming assets folder.
		Obj("Localisation", null, 0, 0, 0).AddComponent<Localisation>().LandXML = new[] { "English", "Russian" }
			.Select(l => new TextAsset(new WWW(Application.streamingAssetsPath + "/" + l + ".xml").text)).ToArray();

		// Level up.
		GameObject levelUp = Panel("LevelUpView", true);
		levelUp.AddComponent<InfoViewPanel>();
		Label("LevelUpText", levelUp.transform, 250, 400, "Level up!");
		Menu(Button("ContinueButton", levelUp.transform, 270, 460), null, levelUp);
		Obj("InfoViewManager", null, 0, 0, 0).AddComponent<InfoViewManager>().LevelUpView = levelUp;

		// The coin shop, its alerts, and the key that opens it.
		GameObject shop = Panel("Shop", true);
		// Buttons 0 to 3 sit 70 pixels apart, starting at y 300, and get PurchCoin One to Four; a
		// fifth button would cast to a value the enum does not define.
		for (int i = 0; i < 4; i++) Button("Pursh" + (i + 1), shop.transform, 170, 300 + i * 70).AddComponent<Pursh>().purchCoin = (PurchCoin)i;
		Menu(Button("BackButton", shop.transform, 270, 600), null, shop);
		GameObject freeCoinAlert = Alert("FreeCoinAlert", "Watch an offer for free coins!");
		shop.AddComponent<ViewAdInClose>().freeCoinAlert = freeCoinAlert;
		game.ShopAlert = Alert("ShopAlert", "No coins left! Buy more in the shop.");
		game.ShopAlert.AddComponent<CoinAlertPanel>();
		Menu(Button("1.CoinsKey", bottom, 20, 860), shop, null);

		// The spin wheel and the key that opens it.
		GameObject wheel = Panel("SpinWheel", false);
		wheel.AddComponent<SpinWheelView>();
		SpinWeelManager spin = wheel.AddComponent<SpinWeelManager>();
		spin.SpeenWeel = wheel.GetComponent<UIPanel>();
		spin.texture_wheel_bg = UI<UIDrawTexture>("WheelBg", wheel.transform, 70, 250, -11, Art("WheelBg", 500, 500));
		spin.texture_wheel_bg.gameObject.AddComponent<ChangeDimention>();
		spin.texture_wheel = UI<UIDrawTexture>("WheelFace", wheel.transform, 95, 275, -12, Art("WheelFace", 450, 450));
		spin.texture_pin = UI<UIDrawTexture>("WheelPin", wheel.transform, 300, 240, -13, Art("WheelPin", 40, 60));
		spin.StartButton = Button("StartButton", wheel.transform, 170, 780).GetComponent<UIButton>();
		spin.StartButton.gameObject.AddComponent<WeelButton>().init = WeelButton.Init.Start;
		spin.StopButton = Button("StopButton", wheel.transform, 330, 780).GetComponent<UIButton>();
		spin.StopButton.gameObject.AddComponent<WeelButton>().init = WeelButton.Init.Stop;
		spin.StopButton.gameObject.SetActive(false);
		spin.ViewerText = Label("ViewerText", wheel.transform, 150, 200, "");
		spin.ViewerText.gameObject.SetActive(false);
		spin.coinsCount = new[] { 5, 10, 15, 20, 25, 50, 5, 10, 15, 100, 5, 10, 15, 20, 25, 50, 5, 10, 15, 200 };
		spin.ClosePanel = new GameObject[0];
		Menu(Button("WheelKey", bottom, 125, 860), wheel, null);

		// Prizes: the collection, the view of a collected prize, and a sell button.
		Obj("PrizeManager", null, 0, 0, 0).AddComponent<PrizeManager>().PrizePrice = 50;
		Button("SellPrize", bottom, 230, 860).AddComponent<SellPrize>().Type = 1;
		GameObject prizeView = Obj("PrizeView", null, 0, 0, 0);
		PrizeCollectView view = prizeView.AddComponent<PrizeCollectView>();
		view.PrizeTexture = new ViewPrizeTexture();
		// Every public field of ViewPrizeTexture gets a 200 by 200 texture named after the field.
		// A field whose type cannot hold a Texture2D would make SetValue throw.
		foreach (var field in typeof(ViewPrizeTexture).GetFields()) field.SetValue(view.PrizeTexture, Art(field.Name, 200, 200));
		view.TargerTexture = UI<UIDrawTexture>("PrizeTexture", prizeView.transform, 220, 300, -20, null);
		Obj("PrizeText", prizeView.transform, 0, 0, 0).AddComponent<GUIText>().gameObject.AddComponent<InitPrizeText>();
		// Starts hidden; CoinManager activates it when a prize coin reaches the collector.
		prizeView.SetActive(false);
		coins.PrizeView = view;
	}

	static GameObject Obj(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition so that the position is relative to the parent. A
		// null parent leaves the object at the root, where local position is world position.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static Texture2D Art(string name, int width, int height)
	{
		return new Texture2D(width, height) { name = name };
	}

	// A UI element at GUI point (x, y): the UI camera shows world (x, -y) there; depth is -z.
	static T UI<T>(string name, Transform parent, float x, float y, float z, Texture image) where T : UIBase, new()
	{
		// y is negated so that rows running down the GUI also run down in world y: UI("Bar1", hud,
		// 20, 80, -1, image) sits at local (20, -80, -1).
		T ui = Obj(name, parent, x, -y, z).AddComponent<T>();
		ui.UI_Data = new UIData { Text = "", Image = image, Style = new GUIStyle { fontSize = 24 }, Content = new GUIContent() };
		return ui;
	}

	static UILabel Label(string name, Transform parent, float x, float y, string text)
	{
		UILabel label = UI<UILabel>(name, parent, x, y, -5, null);
		label.UI_Data.Text = text;
		label.UI_Data.ManualSize = new Vector2(300, 40);
		label.rectIdentification = UIBase.RectIdentification.Manual;
		return label;
	}

	static GameObject Button(string name, Transform parent, float x, float y)
	{
		UIButton button = UI<UIButton>(name, parent, x, y, -5, null);
		button.UI_Data.Style.normal.background = Art(name, 90, 50);
		return button.gameObject;
	}

	// A hidden panel in the middle of the screen; a modal one puts the game in ViewMenu mode while it shows.
	static GameObject Panel(string name, bool modal)
	{
		GameObject panel = Obj(name, null, 0, 0, -10);
		panel.AddComponent<UIPanel>().consideYReposition = UIPanel.ConsideYReposition.VCenter;
		if (modal) panel.AddComponent<SetGameMode>().setMode = SetGameMode.SetMode.ViewMenu;
		// Deactivated after its components are added, so they exist but stay inactive until
		// something enables the panel.
		panel.SetActive(false);
		return panel;
	}

	static GameObject Alert(string name, string text)
	{
		GameObject alert = Panel(name, false);
		Label(name + "Text", alert.transform, 120, 200, text);
		Menu(Button(name + "Ok", alert.transform, 270, 260), null, alert);
		return alert;
	}

	static void Menu(GameObject go, GameObject open, GameObject closed)
	{
		DisableEnableMenu menu = go.AddComponent<DisableEnableMenu>();
		// Unity's bool test on Object treats null as false, so an absent menu becomes an empty
		// array, never a null field.
		menu.OpenMenu = open ? new[] { open } : new GameObject[0];
		menu.ClosedMenu = closed ? new[] { closed } : new GameObject[0];
	}

	// A coin prefab of that type: a prize coin carries a ribbon.
	static GameObject Coin(string type)
	{
		GameObject coin = new GameObject(type);
		coin.transform.localScale = new Vector3(0.8f, 0.8f, 0.2f);
		coin.AddComponent<CoinBase>();
		coin.AddComponent<Rigidbody>();
		coin.AddComponent<MeshCollider>();
		coin.AddComponent<MeshRenderer>();
		// Only the CoinPrize type, index 1 in CoinPrefabs, gets the Ribbon child.
		if (type == "CoinPrize") Obj("Ribbon", coin.transform, 0, 0, 0);
		return Engine.Prefab(coin);
	}
}
