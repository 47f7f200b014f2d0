// The two scenes, built in code as the editor's scenes would hold them: the objects the scripts
// find by name, their tags, colliders and the Inspector's wiring. Art is left out.
using UnityEngine;

public static class Scenes {

	// Set by --tilt: the player steers by tilting the phone.
	public static bool Tilt;

	public static void Init() {
		Make("AdandIAPManager", null).AddComponent<AdandIAPManager>();
		Make("appInitialize", null).AddComponent<appInitializeScript>();
	}

	public static void BikeRacing() {
		GameObject managerGO = Make("GameManager", null);
		GameManager manager = managerGO.AddComponent<GameManager>();
		MainScript mainScript = managerGO.AddComponent<MainScript>();
		mainScript.gamestate = GameState.None;
		ScoreManager score = managerGO.AddComponent<ScoreManager>();
		VirtualStore store = managerGO.AddComponent<VirtualStore>();

		GameObject player = Collide(Make("Player", null), "Player", 0.3f, 1, 1);
		Player_Behaviour playerBehaviour = player.AddComponent<Player_Behaviour>();
		playerBehaviour.IsTouchEnable = Tilt;
		PowerUpBehaviours powerUps = player.AddComponent<PowerUpBehaviours>();
		player.AddComponent<titlScript>();
		GameObject shieldAnim = Make("ShieldAnim", player);
		shieldAnim.AddComponent<ShieldAnimation>();
		shieldAnim.AddComponent<Renderer>();
		shieldAnim.active = false;
		string[] bikes = { "SuperByke", "Harley", "MotoBike", "Scooter" };
		manager.PlayersGO = new GameObject[bikes.Length];
		for (int i = 0; i < bikes.Length; i++) {
			manager.PlayersGO[i] = Make(bikes[i], player);
			Make("nitro fire mesh", manager.PlayersGO[i]).AddComponent<NitrosTexture>();
			Make("bike_rider", manager.PlayersGO[i]).AddComponent<Animation>();
		}

		GameObject mainCamera = Make("MainCamera", null);
		mainCamera.tag = "MainCamera";
		mainCamera.transform.localPosition = new Vector3(0, 2.1f, -1.78f);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<Camera_Script>();
		GameObject audioManager = Make("AudioManager", mainCamera);
		audioManager.AddComponent<AudioSource>();
		AudiomanagerScript audio = audioManager.AddComponent<AudiomanagerScript>();
		string[] clips = { "engine", "boost", "hit", "coin", "shield", "magnet", "start1", "start2", "start3", "go" };
		audio.MyAudioClip = new AudioClip[clips.Length];
		for (int i = 0; i < clips.Length; i++) audio.MyAudioClip[i] = new AudioClip(clips[i]);

		GameObject uiCamera = Make("UICamera", null);
		uiCamera.AddComponent<Camera>();
		UIViewport viewport = uiCamera.AddComponent<UIViewport>();
		viewport.sourceCamera = mainCamera.GetComponent<Camera>();
		viewport.topLeft = Place(Make("TopLeft", mainCamera), -1.5f, 2, 0).transform;
		viewport.bottomRight = Place(Make("BottomRight", mainCamera), 1.5f, -2, 0).transform;

		GameObject uiRoot = Make("UIRoot", null);
		ClickManager_Control click = uiRoot.AddComponent<ClickManager_Control>();
		uiRoot.AddComponent<countdownTimer>().LabelStyle = new GUIStyle();
		click.MainScriptRef = mainScript;
		click.VirtualStoreRef = store;
		click.AudiomanagerScriptRef = audio;
		click.MainMenuPanel = Make("MainMenuPanel", uiRoot);
		click.MainBg = Make("MainBg", uiRoot);

		click.PlayPanel = Make("PlayPanel", uiRoot);
		GamePlayBackHandleScript playBack = click.PlayPanel.AddComponent<GamePlayBackHandleScript>();
		playBack.ClickManagerRef = click;
		playBack.MainMenuHUD = click.MainMenuPanel;
		score.ScoredCoinLabel = Label("PlayCoinLabel", click.PlayPanel, "0");
		score.ScoredDistanceLabel = Label("PlayDistanceLabel", click.PlayPanel, "0");
		click.MagnetProgressbar = Make("MagnetProgressbar", click.PlayPanel);
		click.MagnetProgressbar.AddComponent<UISlider>();
		click.ShieldProgressbar = Make("ShieldProgressbar", click.PlayPanel);
		click.ShieldProgressbar.AddComponent<UISlider>();
		playerBehaviour.TiltHUD = Make("TiltHUD", uiRoot);
		playerBehaviour.TapHUD = Make("TapHUD", uiRoot);

		click.CountDownWindow = Make("CountDownWindow", uiRoot);
		CountDownScript countDown = click.CountDownWindow.AddComponent<CountDownScript>();
		countDown.ClickManagerRef = click;
		countDown.AudiomanagerScriptRef = audio;
		countDown.OneLabelTweener = CountLabel("One", "3", click.CountDownWindow, "ActivateLabelTwo");
		countDown.TwoLabelTweener = CountLabel("Two", "2", click.CountDownWindow, "ActivateLabelThree");
		countDown.ThreeLabelTweener = CountLabel("Three", "1", click.CountDownWindow, "ActivateLabelGo");
		countDown.GoLabelTweener = CountLabel("Go", "GO", click.CountDownWindow, "DeactiveObject");

		click.GamePausePannel = Make("GamePausePannel", uiRoot);
		GamepauseBackHanldeScript pauseBack = click.GamePausePannel.AddComponent<GamepauseBackHanldeScript>();
		pauseBack.MainMenuHUD = click.MainMenuPanel;
		pauseBack.soundBtn = Button("SoundButton", click.GamePausePannel, "Pause_Sound");
		click.TweenGameObjectOnPauseHUD = Place(Make("PauseHUD", click.GamePausePannel), -138.1043f, 38.44791f, 0);

		click.GameOverPannel = Make("GameOverPannel", uiRoot);
		click.GameOverPannel.AddComponent<GameOverBackHandleScript>().MainMenuHUD = click.MainMenuPanel;
		click.GameOverCoinLabel = Label("GameOverCoinLabel", click.GameOverPannel, "0");
		click.GameOverDistanceLabel = Label("GameOverDistanceLabel", click.GameOverPannel, "0");

		click.GaragePanel = Make("GaragePanel", uiRoot);
		Garage_Script garage = click.GaragePanel.AddComponent<Garage_Script>();
		garage.MainMenuHUD = click.MainMenuPanel;
		DetectCentralObject garageBikes = click.GaragePanel.AddComponent<DetectCentralObject>();
		garageBikes.TotalCoinLabel = Label("TotalCoinLabel", click.GaragePanel, "0");
		garageBikes.SuperBykeSelectedImage = Sprite("SuperBykeSelectedImage", click.GaragePanel, "check_UnSelected");
		garageBikes.HarleySelectedImage = Sprite("HarleySelectedImage", click.GaragePanel, "check_UnSelected");
		garageBikes.MotoBikeSelectedImage = Sprite("MotoBikeSelectedImage", click.GaragePanel, "check_UnSelected");
		garageBikes.ScooterSelectedImage = Sprite("ScooterSelectedImage", click.GaragePanel, "check_UnSelected");
		garageBikes.HarleyCoinLabel = Label("HarleyCoinLabel", click.GaragePanel, "7000");
		garageBikes.MotoBikeCoinLabel = Label("MotoBikeCoinLabel", click.GaragePanel, "7000");
		garageBikes.ScooterCoinLabel = Label("ScooterCoinLabel", click.GaragePanel, "10000");
		garageBikes.HarleyBuyButton = Button("HarleyBuyButton", click.GaragePanel, "Buy_button");
		garageBikes.MotoBikeBuyButton = Button("MotoBikeBuyButton", click.GaragePanel, "Buy_button");
		garageBikes.ScooterBuyButton = Button("ScooterBuyButton", click.GaragePanel, "Buy_button");
		garageBikes.HarleyCoinImg = Make("HarleyCoinImg", click.GaragePanel);
		garageBikes.MotoBikeCoinImg = Make("MotoBikeCoinImg", click.GaragePanel);
		garageBikes.ScooterCoinImg = Make("ScooterCoinImg", click.GaragePanel);
		garage.GarageSwipeTutorialHUD = Make("GarageSwipeTutorialHUD", uiRoot);
		garage.GarageSwipeTutorialHUD.AddComponent<GarageSwipeScript>();

		click.ShopMenu = Make("ShopMenu", uiRoot);
		click.ShopMenu.AddComponent<ShopPanel_Script>().BoostPanel = Make("BoostPanel", click.ShopMenu);

		click.HighScoreFacebookPanel = Make("HighScoreFacebookPanel", uiRoot);
		EarnCoinScript earn = click.HighScoreFacebookPanel.AddComponent<EarnCoinScript>();
		earn.FaceBookButton = Button("FaceBookButton", click.HighScoreFacebookPanel, "LIKE");
		earn.TwitterButton = Button("TwitterButton", click.HighScoreFacebookPanel, "FOLLOW");
		earn.TotalCoinsLabel = Label("TotalCoinsLabel", click.HighScoreFacebookPanel, "");

		click.SettingPanel = Make("SettingPanel", uiRoot);
		foreach (Transform panel in uiRoot.transform.children)
			if (panel.gameObject != click.MainMenuPanel && panel.gameObject != click.MainBg) panel.gameObject.active = false;

		playerBehaviour.ClickManagerRef = click;
		powerUps.ClickManagerRef = click;
		manager.ClickManager_ControlRef = click;
		manager.player = player;

		// Prefabs: children of an inactive object, so only their clones run.
		GameObject prefabs = Make("Prefabs", null);
		prefabs.active = false;
		GameObject tunnel = Track("Track2", prefabs);
		Collide(Make("EnterTunnel", tunnel), "EnterTunnel", 4, 3, 0.1f);
		Collide(Place(Make("ExitTunnel", tunnel), 0, 0, 3.6f), "ExitTunnel", 4, 3, 0.1f);
		manager.Tracks = new[] { Track("Track0", prefabs), Track("Track1", prefabs), tunnel };
		manager.EnemyVehicle = new[] { Car("OrangeCar", prefabs), Car("YellowCar", prefabs), Car("EnemyBus", prefabs), Car("SuperCar", prefabs) };
		manager.PowerUps = new[] { PowerUp("Magnet", prefabs), PowerUp("Shield", prefabs) };
		manager.CoinsSet = Make("CoinsSet", prefabs);
		for (int i = 0; i < 5; i++) {
			GameObject coin = Collide(Place(Make("Coin", manager.CoinsSet), 0, 0, i * 0.7f), "Coins", 0.4f, 0.4f, 0.4f);
			coin.AddComponent<CoinsScore>();
			coin.AddComponent<DestroyCoins>();
		}
		manager.EmptyCol = Collide(Make("EmptyCol", prefabs), "EmptyCol", 4, 3, 0.2f);
	}

	static GameObject Make(string name, GameObject parent) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Place(GameObject go, float x, float y, float z) {
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Collide(GameObject go, string tag, float width, float height, float length) {
		go.tag = tag;
		go.AddComponent<Collider>().size = new Vector3(width, height, length);
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text) {
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite Sprite(string name, GameObject parent, string spriteName) {
		UISprite sprite = Make(name, parent).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	// A button whose child "Background" is its sliced sprite.
	static GameObject Button(string name, GameObject parent, string spriteName) {
		GameObject button = Make(name, parent);
		Make("Background", button).AddComponent<UISlicedSprite>().spriteName = spriteName;
		return button;
	}

	// A countdown label whose one-second tween sends its finish message to the window.
	static UITweener CountLabel(string name, string text, GameObject window, string finished) {
		UITweener tween = Label(name, window, text).gameObject.AddComponent<UITweener>();
		tween.eventReceiver = window;
		tween.callWhenFinished = finished;
		return tween;
	}

	static GameObject Track(string name, GameObject prefabs) {
		GameObject track = Make(name, prefabs);
		track.AddComponent<Platform_Behaviour>();
		return track;
	}

	// A car: a wide collider to meet the car ahead, and a narrower body that the bike hits.
	static GameObject Car(string name, GameObject prefabs) {
		GameObject car = Collide(Make(name, prefabs), name, 0.9f, 1, 2.4f);
		car.AddComponent<Enemy_Behaviour>();
		Collide(Make("Body", car), "Obstacle", 0.7f, 1, 2);
		return car;
	}

	static GameObject PowerUp(string name, GameObject prefabs) {
		GameObject powerUp = Collide(Make(name, prefabs), name, 0.6f, 0.6f, 0.6f);
		powerUp.AddComponent<RotatePowerUp>();
		powerUp.AddComponent<DestroyPowerUps>();
		return powerUp;
	}
}
