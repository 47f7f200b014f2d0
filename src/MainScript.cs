using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the shared run state: whether the player is alive, the active power-up, and whether coins
/// are pulled toward the player.
/// </summary>
public class MainScript : MonoBehaviour {

	GameObject PlayerSheildAnim;
	Player_Behaviour player_Behaviour;
	public AudiomanagerScript AudiomanagerScriptRef;


	public bool attractCoins;
	public PlayerState playerState;
	public GameState gamestate;
	public int CountDead;
	
	void Start () {
		PlayerSheildAnim = GameObject.Find("Player").transform.FindChild("ShieldAnim").transform.gameObject; 
		playerState = PlayerState.None;
		player_Behaviour = GameObject.Find("Player").GetComponent<Player_Behaviour>();
	}
	
	void Update () {

	}

	public void ResetPowerUp (float wait) {
		StartCoroutine (ResetPowerUpCoroutine(wait));
	}

	/// <summary>
	/// Ends the power-up picked up just before this call after wait seconds; the state goes back to
	/// None unless another power-up was picked up since.
	/// </summary>
	IEnumerator ResetPowerUpCoroutine (float wait) {
		PlayerState powerUp = playerState;
		yield return new WaitForSeconds(wait);

		if (powerUp == PlayerState.Nitros) {
			///reserved for nitro operation

		} else if (powerUp == PlayerState.Magnet) {
			attractCoins = false;
		} else if (powerUp == PlayerState.Shield) {
			Debug.Log("ghfhf");
			PlayerSheildAnim.active = false;
		}
		if (playerState == powerUp)
			playerState = PlayerState.None;
	}
}

public enum PlayerState{
	Magnet,
	Shield,
	Nitros,
	None
}

public enum GameState{
	Running,
	Dead,
	None
}
