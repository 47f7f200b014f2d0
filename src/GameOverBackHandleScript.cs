using UnityEngine;

public class GameOverBackHandleScript : MonoBehaviour {
	
	public GameObject MainMenuHUD;
	// Use this for initialization
	void Start () {
	
		// ShowInterstitialAd applies its own frequency, so only some game overs show an ad.
		AdandIAPManager.manager.ShowInterstitialAd();

		int count = PlayerPrefs.GetInt("gameoverAd") + 1;
		PlayerPrefs.SetInt("gameoverAd", count);
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
		// Back goes to the menu only while the menu HUD is inactive.
		if(Input.GetKeyDown(KeyCode.Escape)  && !MainMenuHUD.active)
		{
 		Application.LoadLevel("BikeRacing");
		}
	
		
	}
	
	
	
}
