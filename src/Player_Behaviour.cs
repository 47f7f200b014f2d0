/*
 * Drives the player bike forward each frame while MainScript reports Running. It steers by device
 * tilt or by the horizontal axis, and it boosts while the first mouse button or touch is held.
 * Trigger contacts collect coins, track tunnel state, end the run on obstacles unless the shield
 * state is active, and step through the two-stage tutorial. Start must find objects named
 * GameManager and MainCamera, and it begins a loop that raises base and boost speed by 0.5 every
 * 80 to 99 seconds.
 */
using UnityEngine;
using System.Collections;

public class Player_Behaviour : MonoBehaviour {

	public float speed;
	MainScript mainScript;
	CoinsScore coinsscore;
	VirtualStore virtualstore;
	ScoreManager scoreManager;
	Vector3 moveDir;
	GameManager gameManager;
	public GameObject Rider;
	public bool IsTunnel;
	/// <summary>
	/// Base forward speed; NitroSpeed starts ten higher, and both rise by the same step, so the gap
	/// stays 10.
	/// </summary>
	private float NewSpeed;
	private float NitroSpeed;	
	public ClickManager_Control ClickManagerRef;
	private GameObject gameManagerGO;
	public GameObject TiltHUD;
	public GameObject TapHUD;
	private AudiomanagerScript AudiomanagerScriptRef;
	public bool IsBoost;
	private bool PlayBikeSound;
	private int tutcounter;

	private GameObject nitroMesh;
	private bool nitroEnable;
	/// <summary>
	/// Chooses tilt steering when true and axis steering when false.
	/// </summary>
	public bool IsTouchEnable;

	void Start () {
		nitroEnable = false;

		NewSpeed = 14f;
		NitroSpeed = NewSpeed + 10f;
		PlayBikeSound=false;
		gameManagerGO = GameObject.Find("GameManager");
		mainScript = gameManagerGO.GetComponent<MainScript>();
		virtualstore = gameManagerGO.GetComponent<VirtualStore>();
		scoreManager = gameManagerGO.GetComponent<ScoreManager>();
		gameManager = gameManagerGO.GetComponent<GameManager>();
		AudiomanagerScriptRef = GameObject.Find("MainCamera").transform.FindChild("AudioManager").GetComponent<AudiomanagerScript>();
		StartCoroutine (SpeedUp (Random.Range(80,100)));

		// The flame on the model that GameManager activated for this PlayerId; only
		// MoveByAcceleration shows or hides it.
		nitroMesh = gameManager.PlayersGO[PlayerPrefs.GetInt("PlayerId")].transform.FindChild ("nitro fire mesh").gameObject;

	}

	void Update () {
		// speed drops back to base every frame, so boost speed applies only in frames where the
		// button is held.
		speed = NewSpeed;
		if (mainScript.gamestate == GameState.Running) {
			if(IsTouchEnable){
				MoveByAcceleration();	
			}else{
				MoveByArrow();
			}
		}
	}


	private void MoveByAcceleration () {
		if (Input.GetMouseButton(0)) {
			// nitroEnable makes sure the flame is switched on once per press, not every frame.
			if(!nitroEnable){
				nitroMesh.SetActiveRecursively(true);
				nitroEnable = true;
			}
			speed = NitroSpeed;
		}

		if(Input.GetMouseButtonDown(0)){
			IsBoost = true;
			AudiomanagerScriptRef.BoostSound();
			AudiomanagerScriptRef.StopAllSound();
		}
		
		if(Input.GetMouseButtonUp(0)){
			AudiomanagerScriptRef.StopAllSound();
			nitroEnable = false;
			nitroMesh.SetActiveRecursively(false);
			speed = NewSpeed;
			IsBoost = false;
		}

		Vector3 dir = Vector3.zero;
		// Tilt is scaled by 0.6, capped at length 1 and multiplied by frame time before Translate
		// multiplies it by speed. For example, tilt 0.5, dt 0.02 and speed 14 give 0.5 * 0.6 *
		// 0.02 * 14 = 0.084 units sideways.
		dir.x = Input.acceleration.x*0.6f;
		if (dir.sqrMagnitude > 1)
			dir.Normalize();		
		dir *= Time.deltaTime;
		
		AudiomanagerScriptRef.BikeEngineSound();
		transform.Translate(dir.x * speed, 0 , Time.deltaTime * speed);		
		// Keeps the bike on the road between x -1.45 and 1.3; axis steering uses -1.4 as its left
		// edge.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -1.45f , 1.3f),transform.position.y,transform.position.z);
	}

	private void MoveByArrow () {
		float x = Input.GetAxis("Horizontal");
		if (Input.GetMouseButton(0)) {
			speed = NitroSpeed;
			AudiomanagerScriptRef.BoostSound();
		}

		if(Input.GetMouseButtonDown(0)){
			IsBoost = true;
			AudiomanagerScriptRef.BoostSound();
			AudiomanagerScriptRef.StopAllSound();
		}
		
		if(Input.GetMouseButtonUp(0)){
			AudiomanagerScriptRef.StopAllSound();
			speed = NewSpeed;
			IsBoost = false;
		}
		AudiomanagerScriptRef.BikeEngineSound();
		// Sideways motion is axis value * frame time * speed, so it also speeds up during a boost.
		transform.Translate(x * Time.deltaTime*speed, 0 , Time.deltaTime * speed);
		
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -1.4f , 1.3f),transform.position.y,transform.position.z);
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Coins") {
			AudiomanagerScriptRef.StopAllSound();
			AudiomanagerScriptRef.CoinSound();
			Destroy(other.gameObject);
			scoreManager.CoinsIncreament(1);
		}

		if(other.gameObject.tag == "EnterTunnel") {
			IsTunnel=true;
		}

		if(other.gameObject.tag == "ExitTunnel") {
			IsTunnel=false;
		}

		// Obstacles are ignored while playerState is Shield. The phone vibrates when the vibrate
		// setting is "on" or was never saved.
		if(other.gameObject.tag == "Obstacle" && mainScript.playerState!=PlayerState.Shield) {
			if (PlayerPrefs.GetString ("vibrate").Equals ("on") || PlayerPrefs.GetString ("vibrate").Equals (string.Empty)) {
				Handheld.Vibrate ();
			}
			AudiomanagerScriptRef.StopAllSound();
			AudiomanagerScriptRef.HitSound();
			// Setting Dead stops movement here, distance counting in ScoreManager and further
			// SpeedUp cycles. The run's coins are then added to the saved total.
			mainScript.gamestate = GameState.Dead;
			ClickManagerRef.CallGameOverHUD(scoreManager.CoinsScores,(int)scoreManager.Distance);
			virtualstore.AddCoins(scoreManager.CoinsScores);
			(gameManager.PlayersGO[PlayerPrefs.GetInt("PlayerId")].transform.FindChild("bike_rider").GetComponent<Animation>()).Play("Death");
		}

		// Markers count only while TutorialComplete is 0. The first shows the tilt hint and the
		// second shows the tap hint, each for three seconds, and the second also records the
		// tutorial as done.
		if (other.gameObject.tag == "EmptyCol" && PlayerPrefs.GetInt("TutorialComplete") == 0)
		{
			tutcounter++;
			switch (tutcounter)
			{
			case 1:
				Debug.Log("Step1");
				TiltHUD.SetActiveRecursively(true);
				StartCoroutine(StopTut(3, TiltHUD));
				break;
			case 2:
					TapHUD.SetActiveRecursively(true);
					StartCoroutine(StopTut(3, TapHUD));
					PlayerPrefs.SetInt("TutorialComplete",1);
				break;

			default:
				break;
			}
			
		}
	}
	/// <summary>
	/// Death is checked only before the wait, so a cycle already waiting still adds its 0.5 after a
	/// crash. The first increase takes speeds from 14 and 24 to 14.5 and 24.5.
	/// </summary>
	private IEnumerator SpeedUp(float Delay){
		// Repeats until the run ends in a crash.
		if (mainScript.gamestate != GameState.Dead) {
			yield return new WaitForSeconds (Delay);
			Debug.Log (NewSpeed + "  " + NitroSpeed + "  " + speed);
			NewSpeed = NewSpeed + 0.5f;
			NitroSpeed = NitroSpeed + 0.5f;
			StartCoroutine (SpeedUp (Random.Range(80,100)));
		}
	}

	/// <summary>
	/// Hides the given tutorial HUD after wait seconds.
	/// </summary>
	private IEnumerator StopTut(float wait,GameObject TutorialHUD)
	{
		yield return new WaitForSeconds(wait);
		TutorialHUD.SetActiveRecursively(false);
	}

	private IEnumerator TrafficLight(float Delay)
	{
		yield return new WaitForSeconds(Delay);

	}
	
}
