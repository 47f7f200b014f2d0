/*
 * These tests play the game's jobs end to end on simulated time. Each test starts with Game.Begin,
 * then advances only through Game.Run commands (wait, click, steer, touch, key, show, background)
 * or helpers such as Game.Race, Game.Place and Game.Until. The checks then read PlayerPrefs, which
 * objects Game.Find can still see, label and sprite text, the last audio clip and the printed log.
 * Because every step is a fixed wait, most checks pin a timing window by asserting one state just
 * before a moment and the opposite state just after it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job of shared/jobs.md, driven as the console drives the game.
public class JobTests {

	[Fact]
	public void Launch() {
		// Waits of 0.4 s and then 0.2 s place the main menu's appearance between 0.4 and 0.6 s
		// after start. The ad flags are already set before the menu shows, and the first-launch
		// values (1000 coins, FirstTime and RestartCount of 1) are set by the time it appears.
		Game.Begin();
		Game.Run("wait 0.4");
		Assert.Equal(1, PlayerPrefs.GetInt("AdsEnabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("DisplayAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("showAd"));
		Assert.Null(Game.Find("MainMenuPanel"));
		Game.Run("wait 0.2");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("RestartCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("showAd"));
	}

	[Fact]
	public void StartRace() {
		Game.Begin();
		// The countdown is clicked at 1 s, so the first check runs 0.5 s into it, while the menu
		// and background are already gone.
		Game.Run("wait 1", "click UIRoot CallStartingCountDownWindow", "wait 0.5");
		Assert.Null(Game.Find("MainMenuPanel"));
		Assert.Null(Game.Find("MainBg"));
		Assert.NotNull(Game.Find("PlayPanel"));
		string[] labels = { "One", "Two", "Three", "Go" };
		string[] clips = { "start3", "start2", "start1", "go" };
		// Each label is checked at 0.5, 1.5, 2.5 and 3.5 s into the countdown. Filtering all four
		// names and comparing with a one-item array fails if two labels are visible together. The
		// state stays None throughout.
		for (int i = 0; i < labels.Length; i++) {
			if (i > 0) Game.Run("wait 1");
			Assert.Equal(new[] { labels[i] }, labels.Where(l => Game.Find(l) != null));
			Assert.Equal(clips[i], Game.Audio.clip.name);
			Assert.Equal(GameState.None, Game.Main.gamestate);
		}
		// At 4.1 s the race is Running with the window still visible, and at 4.4 s the window is
		// gone. This is why other tests wait 4.4 s after starting a countdown.
		Game.Run("wait 0.6");
		Assert.Equal(GameState.Running, Game.Main.gamestate);
		Assert.NotNull(Game.Find("CountDownWindow"));
		Game.Run("wait 0.3");
		Assert.Null(Game.Find("CountDownWindow"));
	}

	[Fact]
	public void RideAndSteer() {
		Game.Begin();
		Game.Race();
		float z = Game.Player.z;
		Game.Run("wait 0.5");
		// Precision 1 rounds both values to one decimal, so the bike covers 7 units per half
		// second, which is 14 per second.
		Assert.Equal(7, Game.Player.z - z, 1);
		Game.Run("steer 1", "wait 0.5");
		// Exact float equality is used, so steering right must stop at exactly 1.3 and steering
		// left at exactly -1.4.
		Assert.Equal(1.3f, Game.Player.x);
		Game.Run("steer -1", "wait 0.5");
		Assert.Equal(-1.4f, Game.Player.x);
		Game.Run("steer 0", "touch", "wait 0.5");
		// Three half-seconds at 7 units each give 21. Touching then adds 12 units in 0.5 s, giving
		// 33 in total.
		Assert.Equal(12, Game.Player.z - z - 21, 1);
		Game.Run("release", "wait 0.5");
		// Releasing returns the bike to 7 units per half second. The camera then follows the
		// bike's x and sits at a height of 2.1.
		Assert.Equal(7, Game.Player.z - z - 33, 1);
		Vector3 camera = Game.Find("MainCamera").transform.position;
		Assert.Equal(-1.4f, camera.x, 1);
		Assert.Equal(2.1f, camera.y, 2);
	}

	[Fact]
	public void EndlessRoad() {
		Game.Begin();
		// The flag is set before the first second passes. The Tutorial test leaves it unset and
		// sees tutorial triggers instead.
		PlayerPrefs.SetInt("TutorialComplete", 1);
		Game.Run("wait 1");
		float[] road = Game.All<Platform_Behaviour>().Select(t => t.transform.position.z).OrderBy(z => z).ToArray();
		// There are 14 road tiles, spaced 3.6 apart, from z 0 up to 46.8.
		Assert.Equal(Enumerable.Range(0, 14).Select(i => i * 3.6f), road);
		// Five coins sit 0.7 apart starting at z 36, and the single car also sits at 36.
		Assert.Equal(new[] { 36, 36.7, 37.4, 38.1, 38.8 }, Game.All<CoinsScore>().Select(c => Math.Round(c.transform.position.z, 2)));
		Enemy_Behaviour car = Game.All<Enemy_Behaviour>().Single();
		Assert.Equal(36, car.transform.position.z);
		Game.Race();
		Game.KeepBetweenLanes();
		float carZ = car.transform.position.z;
		Game.Run("wait 1");
		// The car moves forward 4 to 5 units per second, slower than the bike's 14, so the bike
		// overtakes it.
		Assert.InRange(car.transform.position.z - carZ, 4, 5);
		Game.Until(() => car == null, 5);
		// The stub treats a destroyed object as equal to null but keeps its fields, so the car's
		// last position can still be read. It must have fallen more than 2 units behind the
		// camera.
		Assert.True(car.transform.position.z < Game.Find("MainCamera").transform.position.z - 2);
		// The tunnel starts between tiles 79 and 80, that is, between z 284.4 and 288. By then the
		// 14 tiles have all been moved ahead of the bike, with none more than 12 units behind it.
		Game.Until(() => Game.Find("Player").GetComponent<Player_Behaviour>().IsTunnel, 25);
		Assert.InRange(Game.Player.z, 79 * 3.6f, 80 * 3.6f);
		Assert.Equal(14, Game.All<Platform_Behaviour>().Length);
		Assert.All(Game.All<Platform_Behaviour>(), t => Assert.True(t.transform.position.z > Game.Player.z - 12));
		Assert.All(Game.All<CoinsScore>(), c => Assert.True(c.transform.position.z >= Game.Find("MainCamera").transform.position.z));
		Game.Run("wait 1");
		Transform camera = Game.Find("MainCamera").transform;
		// One second into the tunnel the camera is lowered to 1.1 and its x angle reads 351, which
		// is 9 degrees short of a full turn.
		Assert.Equal(1.1f, camera.position.y, 1);
		Assert.Equal(351, camera.eulerAngles.x, 0);
		Game.Until(() => !Game.Find("Player").GetComponent<Player_Behaviour>().IsTunnel, 6);
		// The tunnel ends between z 359.4 (tile 99 plus 3) and 360, and the race is still running.
		Assert.InRange(Game.Player.z, 99 * 3.6f + 3, 100 * 3.6f);
		Assert.Equal(GameState.Running, Game.Main.gamestate);
	}

	[Fact]
	public void CoinsAndScore() {
		Game.Begin();
		Game.Race();
		CoinsScore[] coins = Game.All<CoinsScore>();
		Transform coin = coins[0].transform;
		float turn = coin.eulerAngles.y;
		ScoreManager score = Game.Find("GameManager").GetComponent<ScoreManager>();
		float distance = score.Distance;
		Game.Run("wait 1");
		// The first coin spins, so its y angle changes within a second.
		Assert.NotEqual(turn, coin.eulerAngles.y);
		// Distance grows 10 per second, while z grows 14, so Distance is not the bike's z.
		Assert.Equal(10, score.Distance - distance, 1);
		// The label shows Distance truncated to an int.
		Assert.Equal(((int)score.Distance).ToString(), Game.Label("PlayDistanceLabel"));
		Game.SteerTo(coin.position.x);
		Game.Until(() => score.CoinsScores == 1, 4);
		Assert.Equal("coin", Game.Audio.clip.name);
		Game.Run("wait 0.5");
		// A single pickup (CoinsScores of 1) shows as 5 on the coin label.
		Assert.Equal("5", Game.Label("PlayCoinLabel"));
		// Every coin present at the start compares equal to null, whether it was collected or left
		// behind.
		Assert.All(coins, c => Assert.True(c == null));
	}

	[Fact]
	public void PowerUps() {
		Game.Begin();
		Game.Race();
		Game.KeepBetweenLanes();
		// The magnet is placed in the bike's own lane, 2 units ahead, and must be picked up within
		// 0.3 s.
		Game.Place(Game.Manager.PowerUps[0], Game.Player.x, 2);
		Game.Until(() => Game.Main.attractCoins, 0.3f);
		Assert.Equal("magnet", Game.Audio.clip.name);
		// The coin is spawned 4 units ahead at x 1.1. The label still reads 5 while the magnet is
		// active.
		Game.Manager.GetCoin(new Vector3(1.1f, 0.21f, Game.Player.z + 4));
		Game.Run("wait 0.5");
		Assert.Equal("5", Game.Label("PlayCoinLabel"));
		// The magnet bar has drained to between 0.8 and 0.95 shortly after pickup.
		Assert.InRange(Game.Find("MagnetProgressbar").GetComponent<UISlider>().sliderValue, 0.8f, 0.95f);
		PowerUpBehaviours powerUps = Game.Find("Player").GetComponent<PowerUpBehaviours>();
		Assert.Equal(27, powerUps.NextPowerUpTime);
		// The shield is put in the lane at -1.3, and it is gone a second later without being
		// picked up.
		GameObject missed = Game.Place(Game.Manager.PowerUps[1], -1.3f, 2);
		Game.Run("wait 1");
		Assert.True(missed == null);
		Assert.Equal(20, powerUps.NextPowerUpTime);
		Game.Until(() => Game.All<RotatePowerUp>().Length > 0, 5);
		// The next power-up appears 10 s after the level loads, within a precision of one decimal.
		Assert.Equal(10, Time.timeSinceLevelLoad, 1);
		Transform powerUp = Game.All<RotatePowerUp>().Single().transform;
		// It spawns one tile beyond the farthest road tile, in one of the five lane positions.
		Assert.Equal(Game.All<Platform_Behaviour>().Max(t => t.transform.position.z) + 3.6f, powerUp.position.z);
		Assert.Contains(powerUp.position.x, new[] { 1.3f, 0.6f, 0, -0.6f, -1.3f });
		Quaternion turn = powerUp.rotation;
		// By this point the magnet bar has closed and attractCoins is off again.
		Game.Run("wait 2.5");
		Assert.NotEqual(turn, powerUp.rotation);
		Assert.Null(Game.Find("MagnetProgressbar"));
		Assert.False(Game.Main.attractCoins);
	}

	[Fact]
	public void CrashAndGameOver() {
		Game.Begin();
		// Race 1 uses Game.Race. Races 2 and 3 restart from the game-over panel and wait 4.4 s for
		// the countdown to finish.
		for (int race = 1; race <= 3; race++) {
			if (race == 1) Game.Race();
			else Game.Run("click UIRoot RestartButtonOnClick", "wait 4.4");
			// One coin per race is collected, and the car 8 units ahead must cause death within 2
			// s. The saved coin total then grows by 5 per race: 1005, 1010, 1015.
			Game.Manager.GetCoin(new Vector3(0, 0.21f, Game.Player.z + 1));
			Game.Place(Game.Manager.EnemyVehicle[0], 0, 8);
			Game.Until(() => Game.Main.gamestate == GameState.Dead, 2);
			Assert.Equal("hit", Game.Audio.clip.name);
			Assert.Equal("Death", Game.Find("SuperByke").transform.FindChild("bike_rider").GetComponent<Animation>().playing);
			Assert.Equal(1000 + 5 * race, PlayerPrefs.GetInt("Coins"));
			string distance = ((int)Game.Find("GameManager").GetComponent<ScoreManager>().Distance).ToString();
			// The game-over panel appears between 1.4 and 1.6 s after death, with the race's coins
			// and truncated distance. The play panel is already hidden by then.
			Game.Run("wait 1.4");
			Assert.Null(Game.Find("GameOverPannel"));
			Game.Run("wait 0.2");
			Assert.Equal("5", Game.Label("GameOverCoinLabel"));
			Assert.Equal(distance, Game.Label("GameOverDistanceLabel"));
			Assert.Null(Game.Find("PlayPanel"));
			Game.Run("wait 0.1");
			// gameoverAd counts every death, while interstitialCounter cycles 1, 2, 0. The
			// interstitial is shown only on the third death.
			Assert.Equal(race, PlayerPrefs.GetInt("gameoverAd"));
			Assert.Equal(race % 3, PlayerPrefs.GetInt("interstitialCounter"));
			Assert.Equal(race == 3, Game.Printed.Contains("AdMob: interstitial shown"));
		}
		// Each crash prints Vibrate once, so three races give three occurrences.
		Assert.Equal(3, Game.Printed.Split("Vibrate").Length - 1);
		Assert.Contains("AdMob: interstitial loaded", Game.Printed);
	}

	[Fact]
	public void AfterGameOver() {
		Game.Begin();
		Game.Race();
		Game.Place(Game.Manager.EnemyVehicle[1], 0, 5);
		// A car 5 units ahead plus 2.5 s covers the crash and the panel. Restarting adds one to
		// RestartCount and opens the countdown directly, not the menu.
		Game.Run("wait 2.5", "click UIRoot RestartButtonOnClick", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("RestartCount"));
		Assert.Null(Game.Find("MainMenuPanel"));
		Assert.NotNull(Game.Find("CountDownWindow"));
		Game.Run("wait 4.3");
		Assert.Equal(GameState.Running, Game.Main.gamestate);
		Game.Place(Game.Manager.EnemyVehicle[1], 0, 5);
		// The second and third crashes leave the game-over panel through the home button and the
		// escape key. Both lead to the main menu.
		Game.Run("wait 2.5", "click UIRoot OnGameOverReturnToHome", "wait 0.1");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Game.Run("click UIRoot CallStartingCountDownWindow", "wait 4.4");
		Game.Place(Game.Manager.EnemyVehicle[1], 0, 5);
		Game.Run("wait 2.5", "key escape", "wait 0.1");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Assert.Null(Game.Find("GameOverPannel"));
	}

	[Fact]
	public void Pause() {
		Game.Begin();
		Game.Race();
		// While paused, timeScale is 0 and audio stops. The distance label stays the same across a
		// further second.
		Game.Run("click UIRoot OnPauseButtonClickInPlay", "wait 1");
		Assert.False(Game.Audio.isPlaying);
		Assert.Equal(GameState.None, Game.Main.gamestate);
		Assert.Equal(0, Time.timeScale);
		string distance = Game.Label("PlayDistanceLabel");
		Game.Run("wait 1");
		Assert.Equal(distance, Game.Label("PlayDistanceLabel"));
		// The pause HUD slides in to x 44.78. At 0.9 s after resuming it has slid back out to
		// -138.1, and the pause panel is gone by 1.1 s.
		Assert.Equal(44.78f, Game.Find("PauseHUD").transform.localPosition.x, 2);
		Game.Run("click UIRoot OnPauseReturnToGamePlay", "wait 0.9");
		Assert.Equal(GameState.Running, Game.Main.gamestate);
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(distance, Game.Label("PlayDistanceLabel"));
		Assert.Equal(-138.1f, Game.Find("PauseHUD").transform.localPosition.x, 1);
		Game.Run("wait 0.2");
		Assert.Null(Game.Find("GamePausePannel"));
		// Going home from the pause panel restores timeScale to 1.
		Game.Run("click UIRoot OnPauseButtonClickInPlay", "click UIRoot OnHomeButtonClickInPause", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Game.Find("MainMenuPanel"));
	}

	[Fact]
	public void SoundSetting() {
		Game.Begin();
		Game.Race();
		// Each click on the sound button toggles the saved setting, the sprite and the mute state.
		Game.Run("click UIRoot OnPauseButtonClickInPlay", "click GamePausePannel SoundButton");
		Assert.Equal("off", PlayerPrefs.GetString("sound"));
		Assert.Equal("Pause_Mute", Game.Sprite("Background"));
		Assert.True(Game.Audio.mute);
		Game.Run("click GamePausePannel SoundButton");
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		Assert.Equal("Pause_Sound", Game.Sprite("Background"));
		Assert.False(Game.Audio.mute);
		// The third click stores off again. Mute stays false back in the menu and only turns on
		// once the next countdown starts.
		Game.Run("click GamePausePannel SoundButton", "click UIRoot OnHomeButtonClickInPause", "wait 0.1");
		Assert.False(Game.Audio.mute);
		Game.Run("click UIRoot CallStartingCountDownWindow");
		Assert.True(Game.Audio.mute);
	}

	[Fact]
	public void Garage() {
		Game.Begin();
		Game.Run("wait 1", "click UIRoot OnMainMenuToGarage", "wait 0.1");
		// With the starting 1000 coins the default SuperByke is selected, and the swipe tutorial
		// is gone 3 s later.
		Assert.Equal("1000", Game.Label("TotalCoinLabel"));
		Assert.Equal("check_selected", Game.Sprite("SuperBykeSelectedImage"));
		Assert.NotNull(Game.Find("GarageSwipeTutorialHUD"));
		Game.Run("wait 3");
		Assert.Null(Game.Find("GarageSwipeTutorialHUD"));
		// Going from 8000 coins down to 1000 shows that Harley costs 7000. Once bought, the price
		// label becomes a single space, the coin icon hides and the button turns into a select
		// button.
		PlayerPrefs.SetInt("Coins", 8000);
		Game.Run("click GaragePanel SelectHarleyCharacter");
		Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal("check_selected", Game.Sprite("HarleySelectedImage"));
		Assert.Equal("check_UnSelected", Game.Sprite("SuperBykeSelectedImage"));
		Assert.Equal(" ", Game.Label("HarleyCoinLabel"));
		Assert.Null(Game.Find("HarleyCoinImg"));
		Assert.Equal("Select_button", Game.Find("HarleyBuyButton").GetComponentInChildren<UISlicedSprite>().spriteName);
		Assert.Equal("purchased", PlayerPrefs.GetString("purchaseHarley"));
		// The event key ends with a space, and one purchase records it once.
		Assert.Equal(1, FlurryAndroid.events["Harley is purchased "]);
		Game.Run("click GaragePanel HomeButton", "wait 0.1");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Game.Run("click UIRoot OnMainMenuToGarage", "wait 0.1");
		// On a second garage visit the swipe tutorial does not show again, and Harley stays
		// selected.
		Assert.Null(Game.Find("GarageSwipeTutorialHUD"));
		Assert.Equal("check_selected", Game.Sprite("HarleySelectedImage"));
		Game.Run("click GaragePanel OnGarageMenuToHomeMenu", "wait 0.1");
		// After returning home, Harley is the only active bike model.
		Assert.Equal(new[] { "Harley" }, Game.Manager.PlayersGO.Where(b => b.active).Select(b => b.name));
		Game.Run("click UIRoot OnMainMenuToGarage", "wait 0.1", "key escape", "wait 0.1");
		Assert.NotNull(Game.Find("MainMenuPanel"));
	}

	[Fact]
	public void Shop() {
		Game.Begin();
		Game.Run("wait 1", "click UIRoot OnMainMenuToShop");
		Assert.NotNull(Game.Find("BoostPanel"));
		Assert.Null(Game.Find("MainBg"));
		// With 1000 coins, the first magnet purchase costs 500 and the second is refused, leaving
		// level 1 and 500 coins.
		Game.Run("click GameManager PurchaseMagnet", "click GameManager PurchaseMagnet");
		Assert.Equal(1, PlayerPrefs.GetInt("MagnetLevel"));
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		// The shield then costs the remaining 500, and NitroLevel still rises to 1 with no coins
		// left.
		Game.Run("click GameManager PurchaseSheild");
		Assert.Equal(1, PlayerPrefs.GetInt("ShieldLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Game.Run("click GameManager SetNitroLevel");
		Assert.Equal(1, PlayerPrefs.GetInt("NitroLevel"));
	}

	[Fact]
	public void EarnCoins() {
		Game.Begin();
		// The first like press grants 1000 coins once, switches the button sprite to EARN-COIN and
		// prints an OpenURL line. A second press grants nothing.
		Game.Run("wait 1", "click UIRoot OnMAinMenuToHighFacebookAchivements", "click HighScoreFacebookPanel FaceBookLikeButton");
		Assert.Equal(2000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("2000", Game.Label("TotalCoinsLabel"));
		Assert.Equal("EARN-COIN", Game.Find("FaceBookButton").GetComponentInChildren<UISlicedSprite>().spriteName);
		Assert.Contains("OpenURL https://www.facebook.com/ExampleStudioPage", Game.Printed);
		Game.Run("click HighScoreFacebookPanel FaceBookLikeButton");
		Assert.Equal(2000, PlayerPrefs.GetInt("Coins"));
		Game.Run("click UIRoot OnAchivementsfacebookToMainMenu");
		Assert.Null(Game.Find("HighScoreFacebookPanel"));
		Assert.NotNull(Game.Find("MainMenuPanel"));
	}

	[Fact]
	public void Settings() {
		Game.Begin();
		Game.Run("wait 1", "click UIRoot OnButtonSettingOn");
		Assert.NotNull(Game.Find("SettingPanel"));
		Assert.Null(Game.Find("MainMenuPanel"));
		Game.Run("click UIRoot OnSettingReturnMainMenuHome", "wait 0.1");
		Assert.Null(Game.Find("SettingPanel"));
		Assert.NotNull(Game.Find("MainMenuPanel"));
	}

	/// <summary>
	/// The transforms named EmptyCol(Clone) are the tutorial triggers that the Tutorial test counts
	/// and places.
	/// </summary>
	static Transform[] Triggers() { return Game.All<Transform>().Where(t => t.gameObject.name == "EmptyCol(Clone)").ToArray(); }

	[Fact]
	public void Tutorial() {
		Game.Begin();
		// The triggers appear between 1.4 and 1.6 s, at z 12 and 42, together with a car at 17.
		Game.Run("wait 1.4");
		Assert.Empty(Triggers());
		Game.Run("wait 0.2");
		Assert.Equal(new[] { 12f, 42f }, Triggers().Select(t => t.position.z));
		Assert.Contains(Game.All<Enemy_Behaviour>(), car => car.transform.position.z == 17);
		Game.Run("click UIRoot CallStartingCountDownWindow", "wait 4.4");
		Game.KeepBetweenLanes();
		Game.Until(() => Game.Find("TiltHUD") != null, 2);
		// The tilt hint stays for more than 2.9 s and less than 3.1 s after it appears.
		Game.Run("wait 2.9");
		Assert.NotNull(Game.Find("TiltHUD"));
		Game.Run("wait 0.2");
		Assert.Null(Game.Find("TiltHUD"));
		Game.Until(() => Game.Find("TapHUD") != null, 3);
		// TutorialComplete is already set by the time the tap hint appears, and that hint also
		// closes within 3.1 s.
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialComplete"));
		Game.Run("wait 3.1");
		Assert.Null(Game.Find("TapHUD"));
		// After a restart no triggers come back, so the tutorial runs only once.
		Game.Run("click UIRoot RestartButtonOnClick", "wait 2");
		Assert.Empty(Triggers());
	}

	[Fact]
	public void BannerAd() {
		Game.Begin();
		Game.Run("wait 1", "click AdandIAPManager CreateBannerAd");
		Assert.True(Prime31.AdMobAndroid.bannerShown);
		Assert.Contains("receivedAdEvent", Game.Printed);
		Game.Run("click AdandIAPManager ToggleBannerAd false");
		// Show output reports whether the banner is hidden or shown after each toggle.
		Assert.Contains("banner hidden", Game.Run("show"));
		Game.Run("click AdandIAPManager ToggleBannerAd true");
		Assert.Contains("banner shown", Game.Run("show"));
	}

	[Fact]
	public void OnScreenDebug() {
		Game.Begin();
		Game.Run("wait 1.5");
		for (int i = 0; i < 25; i++) NGUIDebug.Log("line " + i);
		string[] drawn = Game.Run("show").Split('\n').Where(l => l.StartsWith("gui _NGUI Debug: ")).ToArray();
		Assert.Equal(Enumerable.Range(4, 21).Select(i => "gui _NGUI Debug: line " + i), drawn);
		// The check matches by substring, so any time readout that begins with 1 passes.
		Assert.Contains("gui UIRoot: Time: 1", Game.Run("show"));
		NGUIDebug.DrawBounds(new Bounds(Vector3.zero, new Vector3(2, 2, 2)));
		// Drawing the 2 by 2 by 2 bounds prints DrawLine four times.
		Assert.Equal(4, Game.Printed.Split("DrawLine").Length - 1);
	}

	[Fact]
	public void ViewportCamera() {
		Game.Begin();
		Game.Run("wait 1");
		Camera camera = Game.Find("UICamera").GetComponent<Camera>();
		// The UI camera's viewport rect and orthographic size are compared after rounding to four
		// decimals.
		Assert.Equal(new[] { 0.25, 0.3, 0.5, 0.4, 0.4 }, new[] { camera.rect.x, camera.rect.y, camera.rect.width, camera.rect.height, camera.orthographicSize }.Select(v => Math.Round(v, 4)));
	}
}
