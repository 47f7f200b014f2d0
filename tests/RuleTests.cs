/*
 * These tests cover rules that the job tests rely on but do not reach: store prices and caps,
 * shield and vibration, interstitial counting, garage edge cases, pausing through keys and
 * backgrounding, tilt steering, and rows of two cars. They drive the game with the same Game
 * helpers and commands, and they pin timings by checking state just before and just after a
 * moment.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on, where a job's own test leaves them unchecked.
public class RuleTests {

	[Fact]
	public void StorePricesLevelCapAndDurations() {
		Game.Begin();
		Game.Run("wait 1");
		PlayerPrefs.SetInt("Coins", 25000);
		// The magnet costs 500, 1500, 3000, 7000 and 10000 for levels 1 to 5, 22000 in all out of
		// 25000. A sixth click at level 5 costs nothing.
		foreach (int price in new[] { 500, 1500, 3000, 7000, 10000, 0 }) {
			int coins = PlayerPrefs.GetInt("Coins");
			Game.Run("click GameManager PurchaseMagnet");
			Assert.Equal(coins - price, PlayerPrefs.GetInt("Coins"));
		}
		Assert.Equal(5, PlayerPrefs.GetInt("MagnetLevel"));
		Game.Race();
		Game.KeepBetweenLanes();
		Game.Place(Game.Manager.PowerUps[0], Game.Player.x, 2);
		Game.Until(() => Game.Main.attractCoins, 0.3f);
		// At level 5 the magnet bar is still there 18.9 s after pickup and gone by 19.1 s.
		Game.Run("wait 18.9");
		Assert.NotNull(Game.Find("MagnetProgressbar"));
		Game.Run("wait 0.2");
		Assert.Null(Game.Find("MagnetProgressbar"));
	}

	[Fact]
	public void ShieldLetsCarsPassAndCrashVibratesUnlessOff() {
		Game.Begin();
		PlayerPrefs.SetString("vibrate", "off");
		Game.Race();
		// The shield is picked up within 0.3 s. Its texture offset animates while a car placed 6
		// ahead drives through without ending the race.
		Game.Place(Game.Manager.PowerUps[1], 0, 2);
		Game.Until(() => Game.Main.playerState == PlayerState.Shield, 0.3f);
		float picked = Time.time;
		Assert.Equal("shield", Game.Audio.clip.name);
		Assert.NotNull(Game.Find("ShieldProgressbar"));
		Renderer shield = Game.Find("ShieldAnim").GetComponent<Renderer>();
		float offset = shield.material.mainTextureOffset.x;
		Game.Place(Game.Manager.EnemyVehicle[2], 0, 6);
		Game.Run("wait 1.5");
		Assert.NotEqual(offset, shield.material.mainTextureOffset.x);
		Assert.Equal(GameState.Running, Game.Main.gamestate);
		Game.Until(() => Game.Find("ShieldAnim") == null, 7);
		// The shield lasts 7 s within a precision of one decimal, after which a car kills the
		// rider. No Vibrate is printed because vibrate was set off.
		Assert.Equal(7, Time.time - picked, 1);
		Game.Place(Game.Manager.EnemyVehicle[2], 0, 6);
		Game.Run("wait 1");
		Assert.Equal(GameState.Dead, Game.Main.gamestate);
		Assert.DoesNotContain("Vibrate", Game.Printed);
	}

	[Fact]
	public void InterstitialCountsOnlyWithAdsEnabledAndRepeats() {
		Game.Begin();
		Game.Run("wait 1");
		for (int call = 1; call <= 6; call++) {
			Game.Run("click AdandIAPManager ShowInterstitialAd");
			// The counter cycles 1, 2, 0, so six calls load and show the interstitial twice, on
			// calls 3 and 6.
			Assert.Equal(call % 3, PlayerPrefs.GetInt("interstitialCounter"));
		}
		Assert.Equal(2, Game.Printed.Split("AdMob: interstitial loaded").Length - 1);
		Assert.Equal(2, Game.Printed.Split("AdMob: interstitial shown").Length - 1);
		PlayerPrefs.SetInt("AdsEnabled", 0);
		// With ads disabled the call leaves the counter at 0 instead of moving it to 1.
		Game.Run("click AdandIAPManager ShowInterstitialAd");
		Assert.Equal(0, PlayerPrefs.GetInt("interstitialCounter"));
	}

	[Fact]
	public void GarageTooFewCoinsAndBoughtBikes() {
		Game.Begin();
		PlayerPrefs.SetString("purchaseMotoBike", "purchased");
		PlayerPrefs.SetInt("Coins", 9999);
		PlayerPrefs.SetInt("FirstTime", 1);
		Game.Run("wait 1", "click UIRoot OnMainMenuToGarage", "wait 0.1");
		// An already bought MotoBike shows an empty price label and a select button.
		Assert.Equal("", Game.Label("MotoBikeCoinLabel"));
		Assert.Equal("Select_button", Game.Find("MotoBikeBuyButton").GetComponentInChildren<UISlicedSprite>().spriteName);
		// 9999 coins is too few for the Scooter, so the coins and PlayerId stay unchanged.
		// Selecting the bought MotoBike is free and gives PlayerId 2.
		Game.Run("click GaragePanel SelectScooterCharacter");
		Assert.Equal(9999, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal("check_UnSelected", Game.Sprite("ScooterSelectedImage"));
		Game.Run("click GaragePanel SelectMotoBikeCharacter");
		Assert.Equal(9999, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal("check_selected", Game.Sprite("MotoBikeSelectedImage"));
		Assert.Equal("check_UnSelected", Game.Sprite("SuperBykeSelectedImage"));
		Game.Run("click GaragePanel SelectSuperBykeCharacter");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerId"));
		Assert.Equal("check_UnSelected", Game.Sprite("MotoBikeSelectedImage"));
	}

	[Fact]
	public void PauseByBackKeyAndBackground() {
		Game.Begin();
		// Backgrounding in the menu does not pause. In a race, escape pauses with timeScale 0, and
		// a second escape goes home and restores timeScale to 1.
		Game.Run("wait 1", "background", "wait 0.1");
		Assert.Null(Game.Find("GamePausePannel"));
		Game.Race();
		Game.Run("key escape", "wait 0.1");
		Assert.NotNull(Game.Find("GamePausePannel"));
		Assert.Equal(0, Time.timeScale);
		Game.Run("key escape", "wait 0.1");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Assert.Equal(1, Time.timeScale);
		Game.Race();
		// Backgrounding during a race opens the pause panel and sets the state to None.
		Game.Run("background", "wait 0.1");
		Assert.NotNull(Game.Find("GamePausePannel"));
		Assert.Equal(GameState.None, Game.Main.gamestate);
	}

	[Fact]
	public void TiltSteeringAndNitroFlame() {
		Game.Begin(tilt: true);
		Game.Race();
		Game.Run("tilt 1", "wait 0.5");
		Assert.Equal(1.3f, Game.Player.x);
		Game.Run("tilt -1", "wait 0.5");
		// Tilting left stops at -1.45, not at -1.4 as with touch steering.
		Assert.Equal(-1.45f, Game.Player.x);
		Game.Run("tilt 0", "touch", "wait 0.1");
		// The nitro flame shows while the screen is touched, at 12 units per half second, and
		// hides on release, back to 7.
		Assert.NotNull(Game.Find("nitro fire mesh"));
		float z = Game.Player.z;
		Game.Run("wait 0.5");
		Assert.Equal(12, Game.Player.z - z, 1);
		Game.Run("release", "wait 0.1");
		Assert.Null(Game.Find("nitro fire mesh"));
		z = Game.Player.z;
		Game.Run("wait 0.5");
		Assert.Equal(7, Game.Player.z - z, 1);
	}

	[Fact]
	public void TwoCarsARowAfterRestartsAndSwerving() {
		Game.Begin();
		PlayerPrefs.SetInt("RestartCount", 3);
		PlayerPrefs.SetInt("FirstTime", 1);
		PlayerPrefs.SetInt("TutorialComplete", 1);
		Game.Run("wait 1");
		// With RestartCount at 3, the start already has two cars, at z 32.4 and 36.
		Assert.Equal(new[] { 32.4, 36 }, Game.All<Enemy_Behaviour>().Select(c => Math.Round(c.transform.position.z, 1)).OrderBy(z => z));
		Game.Run("click UIRoot CallStartingCountDownWindow", "wait 4.4");
		Game.KeepBetweenLanes();
		// The lane out of -1.2 and 1.2 is the one whose nearest car to the bike's z plus 31 is
		// farthest away. A lane with no car counts as 99.
		float z = Game.Player.z + 31, lane = new[] { -1.2f, 1.2f }.OrderBy(x => Game.All<Enemy_Behaviour>()
			.Where(c => c.transform.position.x == x).Select(c => Math.Abs(c.transform.position.z - z)).DefaultIfEmpty(99).Min()).Last();
		GameObject rear = Game.Place(Game.Manager.EnemyVehicle[3], lane, 30);
		GameObject front = Game.Place(Game.Manager.EnemyVehicle[0], lane, 32);
		Game.Run("wait 0.9");
		// The rear car turns within 0.9 s and by 1.1 s sits straight at x 0, having swerved into
		// the middle lane. The front car stays in its lane.
		Assert.NotEqual(0, rear.transform.eulerAngles.y);
		Game.Run("wait 0.2");
		Assert.Equal(0, rear.transform.position.x);
		Assert.Equal(0, rear.transform.eulerAngles.y);
		Assert.Equal(lane, front.transform.position.x);
	}

	[Fact]
	public void TwoCarsARowAfterTwoMinutes() {
		Game.Begin();
		Game.Race();
		Game.KeepBetweenLanes();
		Game.Until(() => {
			// The farthest spawn row lies one tile beyond the last road tile. The condition waits
			// for cars on both it and the row before, which first happens between 120 and 151 s.
			float top = Game.All<Platform_Behaviour>().Max(t => t.transform.position.z) + 3.6f;
			return Game.All<Enemy_Behaviour>().Count(c => Math.Abs(c.transform.position.z - top) < 0.01f || Math.Abs(c.transform.position.z - top + 3.6f) < 0.01f) == 2;
		}, 160);
		Assert.InRange(Time.timeSinceLevelLoad, 120, 151);
	}
}
