/*
 * Keeps the saved coin balance and the upgrade levels in PlayerPrefs. A purchase checks the price
 * for the current level, subtracts it and raises the level, which is capped at 5. checkLevel turns
 * a level into the power-up duration that PowerUpBehaviours uses.
 */
using UnityEngine;

public class VirtualStore : MonoBehaviour {

	ScoreManager scoremanager;
	MainScript mainscript;

	void Start () {
		scoremanager=this.gameObject.GetComponent<ScoreManager>();
		mainscript=GameObject.Find("GameManager").GetComponent<MainScript>();
	}

	void Update () {
	
	}

	/// <summary>
	/// The argument is overwritten before use; the saved total grows by ScoreManager.CoinsScores.
	/// </summary>
	public void AddCoins(int CoinsStorage) {
		CoinsStorage = PlayerPrefs.GetInt("Coins")+ scoremanager.CoinsScores;
		PlayerPrefs.SetInt("Coins",CoinsStorage);
	}

	public void DeductCoins(int coins) {
		int CoinsStorage = PlayerPrefs.GetInt ("Coins");
		CoinsStorage = CoinsStorage - coins;
		PlayerPrefs.SetInt("Coins",CoinsStorage);
	}

	public void SetMagnetLevel() {
		// Levels stop at 5; a call at level 5 changes nothing.
		if(PlayerPrefs.GetInt("MagnetLevel") < 5) {
		int CoinsStorage = PlayerPrefs.GetInt ("MagnetLevel") + 1;
		PlayerPrefs.SetInt("MagnetLevel",CoinsStorage);
		}
	}

	public void SetShieldLevel() {
		if(PlayerPrefs.GetInt("ShieldLevel") < 5) {
			int CoinsStorage = PlayerPrefs.GetInt("ShieldLevel") + 1;
			PlayerPrefs.SetInt("ShieldLevel",CoinsStorage);
		}
	}

	public void SetNitroLevel() {
		if(PlayerPrefs.GetInt("NitroLevel") < 5) {
			int CoinsStorage = PlayerPrefs.GetInt("NitroLevel") + 1;
			PlayerPrefs.SetInt("NitroLevel",CoinsStorage);
		}
	}

	/// <summary>
	/// Durations start at 7 seconds for level 0 and rise by 3 per level up to 19, which levels 4
	/// and 5 share; any other level gives 0.
	/// </summary>
	public float checkLevel (int level) {
		switch (level) {
		case 0:
			return 7.0f;
		case 1:
			return 10.0f;
		case 2:
			return 13.0f;
		case 3:
			return 16.0f;
		case 4:
			return 19.0f;
		case 5:
			return 19.0f;
		default:
			return 0.0f;
		}
	}

	/// <summary>
	/// Price to move up from the given level. Level 5 returns 0, so a purchase there takes nothing
	/// and the level stays at 5.
	/// </summary>
	public int GetRequiredCoins (int level) {
		switch(level) {
		  case 0:
			return 500;
		  case 1:
			return 1500;
		  case 2:
			return 3000;
		  case 3:
			return 7000;
		  case 4:
			return 10000;
		  default:
			return 0;
		}
	}

	public void PurchaseMagnet () {
		int RequiredCoins = GetRequiredCoins (PlayerPrefs.GetInt ("MagnetLevel"))	;
		// For example, 1600 coins at MagnetLevel 1 pays 1500, leaving 100, and raises the level to
		// 2.
		if (RequiredCoins <= PlayerPrefs.GetInt ("Coins")) {
			int CoinsForTransaction = PlayerPrefs.GetInt ("Coins") - RequiredCoins;
			PlayerPrefs.SetInt ("Coins", CoinsForTransaction);
			SetMagnetLevel ();
		}
	}

	public void PurchaseSheild () {
		int RequiredCoins = GetRequiredCoins (PlayerPrefs.GetInt ("ShieldLevel"));
		if (RequiredCoins <= PlayerPrefs.GetInt ("Coins")) {
			int CoinsForTransaction = PlayerPrefs.GetInt ("Coins") - RequiredCoins;
			PlayerPrefs.SetInt ("Coins", CoinsForTransaction);
			SetShieldLevel ();
		}
	}
}
