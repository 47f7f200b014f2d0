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
	/// Ends the current power-up after wait seconds; the state is read at that time, so picking up
	/// another power-up first changes which one gets reset.
	/// </summary>
	IEnumerator ResetPowerUpCoroutine (float wait) {
		yield return new WaitForSeconds(wait);

		if (playerState == PlayerState.Nitros) {
			///reserved for nitro operation

		} else if (playerState == PlayerState.Magnet) {
			// playerState is left as Magnet here; only the shield branch sets it back to None.
			attractCoins = false;
		} else if (playerState == PlayerState.Shield) {
			Debug.Log("ghfhf");
			playerState = PlayerState.None;
			PlayerSheildAnim.active = false;
		}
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
