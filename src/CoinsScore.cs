/*
 * Spins a coin and, while MainScript.attractCoins is set, pulls it toward the player once the
 * player is close. It reads shared state from the GameManager object, which must exist before
 * Awake runs.
 */
using UnityEngine;

public class CoinsScore : MonoBehaviour
{
	private ScoreManager scoreManagerReff;
	public GameObject player;
	private GameObject Target;
	private Player_Behaviour player_behaviour;
	MainScript mainscript;
	float RotationSpeed;
	
	
	void Awake ()
	{
		mainscript = GameObject.Find ("GameManager").GetComponent<MainScript>();
		scoreManagerReff = GameObject.Find("GameManager").GetComponent<ScoreManager>();
	}
	
	// Use this for initialization
	void Start ()
	{
		Target = GameObject.FindGameObjectWithTag("Player");
		// Each coin gets its own speed so the coins do not spin in step. Rotate without deltaTime
		// turns by degrees per frame, so the spin rate depends on frame rate.
		RotationSpeed = Random.Range(1.2f,1.6f);
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(Vector3.up, RotationSpeed );
		if(mainscript.attractCoins)
		{
		// The pull only works within 7 units, at 9 units per second: about 0.15 units per frame at
		// 60 fps.
		if(Vector3.Distance(transform.position, Target.transform.position) < 7)
		{
		transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, Time.deltaTime*9);
		}
		}
	}
}
