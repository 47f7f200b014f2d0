/*
 * On the player, reacts to Magnet and Shield pickups. It plays a sound, starts the HUD progress
 * bar, sets MainScript.playerState, destroys the pickup and asks MainScript to end the effect
 * after a duration from VirtualStore.checkLevel. NextPowerUpTime, which GameManager reads for the
 * next spawn gap, grows by that same duration on each pickup.
 */
using UnityEngine;

public class PowerUpBehaviours : MonoBehaviour {

	MainScript mainScript;
	VirtualStore virtualstore;
	public float NextPowerUpTime;
	public ClickManager_Control ClickManagerRef;
	private AudiomanagerScript AudiomanagerScriptRef;

	void Start() {
		mainScript = GameObject.Find("GameManager").GetComponent<MainScript>();
		AudiomanagerScriptRef = GameObject.Find("MainCamera").transform.FindChild("AudioManager").GetComponent<AudiomanagerScript>();
		virtualstore = GameObject.Find("GameManager").GetComponent<VirtualStore>();
		NextPowerUpTime=20.0f;
	}

	void Update () {
	}

	void OnTriggerEnter(Collider other) {
		switch(other.gameObject.tag){ 
				case "Magnet": 
									AudiomanagerScriptRef.StopAllSound();
									AudiomanagerScriptRef.MagnetSound();
									ClickManagerRef.CallMagnetProgressbar();
									mainScript.playerState = PlayerState.Magnet;
									mainScript.attractCoins = true;
									// For example, MagnetLevel 2 gives 13 seconds, so
									// NextPowerUpTime goes from 20 to 33.
									NextPowerUpTime = NextPowerUpTime + virtualstore.checkLevel(PlayerPrefs.GetInt("MagnetLevel"));
									mainScript.ResetPowerUp(virtualstore.checkLevel(PlayerPrefs.GetInt("MagnetLevel")));
									Destroy(other.gameObject);
					break;

				case "Shield": 
									AudiomanagerScriptRef.StopAllSound();
									AudiomanagerScriptRef.SheildSound();
									ClickManagerRef.CallShieldPrgressbar();
									mainScript.playerState = PlayerState.Shield;
									// The shield also turns the player collider into a trigger and
									// shows the ShieldAnim child that MainScript hides when the
									// effect ends.
									gameObject.collider.isTrigger=true;
									transform.FindChild("ShieldAnim").transform.gameObject.active = true;
									NextPowerUpTime = NextPowerUpTime + virtualstore.checkLevel(PlayerPrefs.GetInt("ShieldLevel"));
									mainScript.ResetPowerUp(virtualstore.checkLevel(PlayerPrefs.GetInt("ShieldLevel")));
									Destroy(other.gameObject);
									break;			

		}
	}
}
