/*
 * Drives the game's menu and in-game HUD by activating and deactivating panel GameObjects from
 * button handlers. Going home, restarting and leaving game over all reload the BikeRacing scene.
 * Restart leaves a RestartGame flag in PlayerPrefs, so the reloaded scene's Start skips the menu
 * and opens the countdown. Pausing stops sound, sets the game state to None and freezes
 * Time.timeScale, and resuming restores both. It also shows the game-over panel after a delay and
 * runs the magnet and shield timers as shrinking sliders.
 */
using UnityEngine;
using System;
using System.Collections;

public class ClickManager_Control : MonoBehaviour {
	
	public GameObject MainMenuPanel;
	public GameObject PlayPanel;
	public GameObject GameOverPannel;
	public GameObject GamePausePannel;
	public GameObject GaragePanel;
	public GameObject HighScoreFacebookPanel;
	public GameObject SettingPanel;
	public GameObject ShopMenu;
	public GameObject MainBg;
	public GameObject TweenGameObjectOnPauseHUD;
	public GameObject MagnetProgressbar;
	public GameObject ShieldProgressbar;
	public MainScript MainScriptRef;
	private ShopPanel_Script shopscript_panel;
	public UILabel GameOverCoinLabel;
	public UILabel GameOverDistanceLabel;
	public VirtualStore VirtualStoreRef;
	public GameObject CountDownWindow;
	public AudiomanagerScript AudiomanagerScriptRef;
	bool shareButtonBool;
public static	AndroidJavaClass mShareContext;
	


	
	public static AndroidJavaObject mCurrentActivity = null;

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("showAd") == 0)
		{
			PlayerPrefs.SetInt("showAd", 1);	
			
		}
		
		// RestartButtonOnClick sets this flag before reloading; it is cleared here so only the
		// first Start after a restart goes straight to the countdown.
		if(PlayerPrefs.GetInt("RestartGame")== 1)
		{
			CallStartingCountDownWindow();
			PlayerPrefs.SetInt("RestartGame",0);
		}
		
		// First time the game is played
		if(PlayerPrefs.GetInt("FirstTime") == 0)
		{
				
			// Missing keys read as 0, so this block seeds 1000 coins and the restart counter once,
			// until FirstTime is saved as 1.
			PlayerPrefs.SetInt("Coins",1000);
			PlayerPrefs.SetInt("RateAppDialog",1);
			PlayerPrefs.SetInt("FirstTime",1);
			PlayerPrefs.SetInt("RestartCount", 1);
	
		}	
		
		// Looks up the current Android activity through UnityPlayer and keeps it, with the sharing
		// Java class, in static fields.
		AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
 mCurrentActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
			
mShareContext =new AndroidJavaClass("com.melrilin.sharingsdk.MainActivity");

		shopscript_panel = ShopMenu.GetComponent<ShopPanel_Script>();

	}

	// Update is called once per frame
	void Update () 
	{


	}
	

	void OnApplicationPause(bool pauseStatus)
	{
		// pauseStatus is not checked, so any pause notification that arrives while the play panel
		// is active opens the pause menu.
		if(PlayPanel.active)
		{
			OnPauseButtonClickInPlay();
		}
		
	}
	
	void CallStartingCountDownWindow()
	{	
		MainMenuPanel.SetActiveRecursively(false);
		PlayPanel.SetActiveRecursively(true);
		MainBg.SetActiveRecursively(false);
		MagnetProgressbar.SetActiveRecursively(false);
		ShieldProgressbar.SetActiveRecursively(false);
		CountDownWindow.SetActiveRecursively(true);

	}
	
	
	
	public  void OnButtonPlayOn(){
		MainScriptRef.gamestate = GameState.Running;
	}
	
void OnButtonSettingOn()
{
	MainMenuPanel.SetActiveRecursively(false);	
	SettingPanel.SetActiveRecursively(true);
}
	
	
void OnSettingReturnMainMenuHome()
{
	Application.LoadLevel("BikeRacing");
}
	
	public void OnPauseButtonClickInPlay()
	{
		AudiomanagerScriptRef.StopAllSound();
		MainScriptRef.gamestate = GameState.None;
		// A zero time scale also halts scaled-time waits, such as the power-up timer coroutines,
		// until resume or a scene reload resets it.
		Time.timeScale = 0;
		GamePausePannel.SetActiveRecursively(true);
		TweenPosition.Begin(TweenGameObjectOnPauseHUD, 0.5f, new Vector3(44.78094f, 38.44791f, 0));

	}
	
	
void OnPauseReturnToGamePlay()
{
		MainScriptRef.gamestate = GameState.Running;
		Time.timeScale = 1;
		TweenPosition.Begin(TweenGameObjectOnPauseHUD, 0.5f, new Vector3(-138.1043f, 38.44791f, 0));
		// Invoke runs on scaled time, so it is started after timeScale is back to 1. The
		// one-second delay lets the half-second HUD tween finish before the panel is hidden.
		Invoke("WaitFor", 1);
}
	
	void WaitFor()
	{
		GamePausePannel.SetActiveRecursively(false);
	}
	
void OnHomeButtonClickInPause()
{
	// Time.timeScale persists across scene loads, so it is reset before reloading from the pause
	// menu.
	Time.timeScale = 1;
		Application.LoadLevel("BikeRacing");
}
	
	void RestartButtonOnClick()
	{
		
		Time.timeScale = 1;
	int count = PlayerPrefs.GetInt("RestartCount");
		count = count + 1;
		PlayerPrefs.SetInt("RestartCount",count);
		// Start in the reloaded scene reads this flag and jumps straight into the countdown.
		PlayerPrefs.SetInt("RestartGame",1);
	Application.LoadLevel("BikeRacing");
	}
	

	
	
	void OnMainMenuToGarage()
	{
		MainMenuPanel.SetActiveRecursively(false);
		GaragePanel.SetActiveRecursively(true);
	}

	void OnMainMenuToShop()
	{
		MainMenuPanel.SetActiveRecursively(false);
		ShopMenu.SetActiveRecursively(true);
		shopscript_panel.OnClickShopMenuBoostActive();
		MainBg.SetActiveRecursively(false);
	}
	

	void OnMAinMenuToHighFacebookAchivements()
	{
		MainMenuPanel.SetActiveRecursively(false);
		HighScoreFacebookPanel.SetActiveRecursively(true);
	}
	
void OnAchivementsfacebookToMainMenu()
{
	HighScoreFacebookPanel.SetActiveRecursively(false);
	MainMenuPanel.SetActiveRecursively(true);
}
	

void OnGameOverReturnToHome()
{
	Application.LoadLevel("BikeRacing");
}
	
	


	


public void CallGameOverHUD(int coins,int distance)
{
	StartCoroutine(DeathAfterSomeTime(coins,distance));
	
}


IEnumerator DeathAfterSomeTime(int coins, int distance) {
		// Waits 1.5 s of scaled time before the game-over panel replaces the play panel.
		yield return new WaitForSeconds(1.5f);
		
		GameOverPannel.SetActiveRecursively(true);
		GameOverCoinLabel.text = coins.ToString();
		GameOverDistanceLabel.text = distance.ToString();

		PlayPanel.SetActiveRecursively(false);
	}





// The Shop State Calling The Magnet Progress And Shield Progresss
	
	public void CallMagnetProgressbar()
	{
		MagnetProgressbar.SetActiveRecursively(true);
		// StartTime treats the value checkLevel returns for the stored upgrade level as a duration
		// in seconds.
		float timeCounter = VirtualStoreRef.checkLevel(PlayerPrefs.GetInt("MagnetLevel"));
		StartCoroutine(StartTime(timeCounter, MagnetProgressbar));
		
		
	}
	
	
	public void CallShieldPrgressbar()
	{
		ShieldProgressbar.SetActiveRecursively(true);
		float timeCounter = VirtualStoreRef.checkLevel(PlayerPrefs.GetInt("ShieldLevel"));
		StartCoroutine(StartTime(timeCounter, ShieldProgressbar));

	}
	


	
	/// <summary>
	/// Counts down in 0.1 s steps, for 10 × time steps in all. For example, 5 s gives 50 steps of
	/// 0.02 each, taking the slider from 1 to 0.
	/// </summary>
	IEnumerator StartTime(float time, GameObject ProgressBar) {
		ProgressBar.GetComponent<UISlider>().sliderValue = 1;
		int i = 0;
		// Example: a time of 2.55 gives (int)25.5 = 25 steps of 1/25.5 each, so truncation leaves
		// the slider slightly above 0 when the bar is hidden.
		float t = (1.0f / (10.0f * time));
		
		while (i != (int)(10.0f * time)) {
			ProgressBar.GetComponent<UISlider>().sliderValue -= t;
			yield return new WaitForSeconds(0.1f);
				i++;
		}
		ProgressBar.SetActiveRecursively(false);
		}
	
	
	
	
	
	
	
		
	}
