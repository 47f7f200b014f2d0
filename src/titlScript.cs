/*
 * At start, finds the player, GameManager and the chosen bike's rider animation, using PlayerId to
 * index GameManager.PlayersGO.
 */
using UnityEngine;

public class titlScript : MonoBehaviour {
	Player_Behaviour player;

	float tiltangle;
	GameManager GameManagerRef;
	Animation BikerMovement;
	void Start () {
		player = (Player_Behaviour)GameObject.Find("Player").GetComponent("Player_Behaviour");
		GameManagerRef=(GameManager)GameObject.Find("GameManager").GetComponent("GameManager");
		BikerMovement = GameManagerRef.PlayersGO[PlayerPrefs.GetInt("PlayerId")].transform.FindChild("bike_rider").GetComponent<Animation>();
	}
}
