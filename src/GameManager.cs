/*
 * Builds the endless road ahead of the player. Start lays fourteen track pieces, and each
 * Platform_Behaviour that falls behind the camera calls GetTracks to add one more at the far end,
 * so TrackNo always holds the next free slot. GetTracks also places a coin set every tenth piece,
 * changes the track prefab every twentieth piece and spawns enemy vehicles. A coroutine that
 * restarts itself drops power-ups at the front of the road, with gaps taken from
 * PowerUpBehaviours.NextPowerUpTime. Start also shows the bike chosen by the saved PlayerId and,
 * while the tutorial is unfinished, lays out the tutorial markers.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	public GameObject[] Tracks;
	public GameObject[] EnemyVehicle;
	public GameObject[] PowerUps;
	public GameObject player;
	GameObject Coins;
	public GameObject CoinsSet;

    /// <summary>
    /// How many enemy vehicles each spawn places, one behind the other; it is either 1 or 2.
    /// </summary>
    int carPerPlatform;
	/// <summary>
	/// Index of the next track slot; a piece in slot n sits at z = n * TrackLength.
	/// </summary>
	int TrackNo =0;
	int TrackId=0;
	bool check;
	bool paused;
	float TrackLength;
	int limit1;

	/// <summary>
	/// Counts random prefab picks since the last forced TrackId 2; when it reaches 3, the next
	/// change forces prefab 2.
	/// </summary>
	int trackProb=0;
	private float[] lane = new float[] { -1.2f , 0 , 1.2f };
	private float[] lanecoin = new float[] { -1.1f, -0.5f, 0, 0.5f, 1.1f };
	private float[] powergenrationRoad = new float[] {1.3f,0.6f,0,-0.6f,-1.3f};
	private string PlayPause="Pause";

	public GameObject[] PlayersGO;

	public GameObject EmptyCol;
	private int Timer;

	ScoreManager scoreManagerScriptReff;
	VirtualStore VirtualStoreRef;
	PowerUpBehaviours PowerUpBehaviourRef;
	Player_Behaviour PlayerBehaviourRef;
	MainScript MainScriptRef;
	public ClickManager_Control ClickManager_ControlRef;

	void Awake () {
		scoreManagerScriptReff=this.gameObject.GetComponent<ScoreManager>();
		PlayerBehaviourRef=player.GetComponent<Player_Behaviour>();
		VirtualStoreRef=GetComponent<VirtualStore>();
		PowerUpBehaviourRef=player.GetComponent<PowerUpBehaviours>();
		MainScriptRef=this.gameObject.GetComponent<MainScript>();

	}

	void Start () {

        // Players with three or more restarts face two cars per spawn from the start.
        if (PlayerPrefs.GetInt("RestartCount") >= 3)
        {
            carPerPlatform = 2;
        }
        else
        {
            carPerPlatform = 1;
        }

		if (PlayerPrefs.GetInt ("TutorialComplete") != 1) {
			StartCoroutine (StartTut (1.0f));
		}

		// Only the chosen model stays active, with its nitro flame hidden until a boost. A
		// PlayerId outside 0 to 3 leaves every model as it was.
		switch (PlayerPrefs.GetInt ("PlayerId")) {
			case 0: PlayersGO[0].SetActiveRecursively(true);PlayersGO[0].transform.FindChild("nitro fire mesh").gameObject.SetActiveRecursively(false); PlayersGO[1].SetActiveRecursively(false);PlayersGO[2].SetActiveRecursively(false);PlayersGO[3].SetActiveRecursively(false);break;
			case 1: PlayersGO[0].SetActiveRecursively(false);PlayersGO[1].SetActiveRecursively(true);PlayersGO[1].transform.FindChild("nitro fire mesh").gameObject.SetActiveRecursively(false);  PlayersGO[2].SetActiveRecursively(false);PlayersGO[3].SetActiveRecursively(false);break;
			case 2: PlayersGO[0].SetActiveRecursively(false);PlayersGO[1].SetActiveRecursively(false);PlayersGO[2].SetActiveRecursively(true);PlayersGO[2].transform.FindChild("nitro fire mesh").gameObject.SetActiveRecursively(false); PlayersGO[3].SetActiveRecursively(false); break;
			case 3: PlayersGO[0].SetActiveRecursively(false);PlayersGO[1].SetActiveRecursively(false);PlayersGO[2].SetActiveRecursively(false);PlayersGO[3].SetActiveRecursively(true);PlayersGO[3].transform.FindChild("nitro fire mesh").gameObject.SetActiveRecursively(false); break;
		}


		TrackLength=3.6f;

		
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		player = GameObject.Find("Player");
		// The loop bounds are inclusive, so fourteen pieces are laid, at z 0 through 13 * 3.6 =
		// 46.8.
		for (int a =0; a <= 13; a++) {
			GetTracks ();
		}
		// The integer Random.Range excludes its upper bound, so after 120 to 149 seconds the game
		// switches to two cars per spawn.
		limit1 = Random.Range (120, 150);
		StartCoroutine (GeneratePowerUp (10.0f));

	}

	void Update () {
		Timer = (int)Mathf.Ceil(Time.timeSinceLevelLoad);

		// Once past the limit, this runs every frame, but it only sets the same value again.
		if (Timer > limit1) {
			ResetCarPerPlatform();
		}
	}

	public void GetTracks ()
	{	
		// Slot 0 gets no coins. For example, TrackNo 10 puts a coin set at z 36 in one of five
		// lateral positions.
		if (TrackNo % 10 == 0 && TrackNo != 0) {
			GetCoin (new Vector3 (lanecoin [Random.Range (0, 5)], 0.21f, TrackNo * TrackLength));
		} 
		Instantiate (Tracks [TrackId],
		             new Vector3 (0, 0, TrackNo * TrackLength),
		             Quaternion.identity
		             );
		TrackNo++;
		// Every twentieth piece picks the next prefab: three random picks of 0 or 1, then one
		// forced 2. For example, pieces 20, 40 and 60 are random and piece 80 switches to prefab
		// 2.
		if (TrackNo % 20 == 0) {
			if (trackProb == 3) {
				TrackId=2;
				trackProb=0;
			} else {
				TrackId = Random.Range (0, 2);
				trackProb = trackProb + 1;
			}
		} 
		
		// The integer range (10, 11) always yields 10. This check runs after the increment, so
		// with TrackNo 20 the cars go to z 72 (the slot not yet laid) and z 68.4 (the piece just
		// placed).
		if (TrackNo % Random.Range (10, 11) == 0) {
            for (int j = 0; j < carPerPlatform; j++)
            {
                Instantiate(EnemyVehicle[Random.Range(0, EnemyVehicle.Length)],
                            new Vector3(lane[Random.Range(0, 3)], 0, (TrackNo - j) * TrackLength),
                            Quaternion.identity);
            }
		}
	}
	
	/// <summary>
	/// Places one random power-up at the next free slot, then restarts itself with a delay between
	/// NextPowerUpTime and ten seconds more; each pickup raises that time, so later gaps grow.
	/// </summary>
	IEnumerator GeneratePowerUp (float Delay) {
		yield return new WaitForSeconds (Delay);
		GetPowerUp (PowerUps [Random.Range (0, PowerUps.Length)], new Vector3 (powergenrationRoad [Random.Range (0, 5)], 0.19f, TrackNo * TrackLength));
		float PowerGenTime=Random.Range(PowerUpBehaviourRef.NextPowerUpTime,PowerUpBehaviourRef.NextPowerUpTime+10);
		Debug.Log("NextPowerTime "+ PowerGenTime);
		StartCoroutine (GeneratePowerUp (PowerGenTime));
	}


	IEnumerator GetCar () {
		while (true) {
			yield return new WaitForSeconds (2.0f);
			Instantiate (EnemyVehicle [Random.Range (0, 4)], new Vector3 (lane [Random.Range (0, 3)], 0, TrackNo * TrackLength), Quaternion.identity);
		}
	}


		
		
	public void GetCoin (Vector3 pos) {
			Instantiate (CoinsSet, pos, Quaternion.identity);
	}

	public void GetPowerUp (GameObject powerup, Vector3 position) {
		Instantiate (powerup, position, Quaternion.identity);
	}

    private void ResetCarPerPlatform()
    {
        carPerPlatform = 2;
    }

	IEnumerator ResetCheck (float delay) {
		yield return new WaitForSeconds (delay);
		check = false;
	}

	void OnGUI () {
	}
	
    
	/// <summary>
	/// A timeScale of 0 freezes deltaTime-based movement and WaitForSeconds coroutines; PlayPause
	/// holds the label for the opposite action.
	/// </summary>
	void togglePause() {
		if (paused) {
			Time.timeScale=1;
			paused=false;
			PlayPause = "Pause";
		}
		else{
			Time.timeScale=0;
			paused=true;
			PlayPause = "Play";
		}
	}

	/// <summary>
	/// Places two EmptyCol markers at z 12 and z 42, which Player_Behaviour counts to show the tilt
	/// hint and then the tap hint. A car goes at z 17 in the left or middle lane.
	/// </summary>
	IEnumerator StartTut(float wait)
	{
		yield return new WaitForSeconds(wait);
		float z = 12f;
		Instantiate(EmptyCol,new Vector3(0f,0.6f,z),Quaternion.identity);
		Instantiate(EnemyVehicle[Random.Range(0,2)],new Vector3(lane[Random.Range(0,2)],0,(z+5.0f)),Quaternion.identity);
		Instantiate(EmptyCol,new Vector3(0f,0.6f,(z+30f)),Quaternion.identity);
	}
}
