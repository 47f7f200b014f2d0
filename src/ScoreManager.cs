/*
 * While MainScript reports Running, adds ten distance units per second, shows the coin count and
 * whole distance on two labels, and logs an analytics event for the current distance band every
 * frame. Player_Behaviour adds one coin per pickup through CoinsIncreament.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {
	
	public float Distance;
	public int ArrayLength;
	public int CoinsScores;
	Player_Behaviour playerbehavior;
	MainScript MainScriptRef;
	
	public UILabel ScoredCoinLabel;
	public UILabel ScoredDistanceLabel;
	
	void Awake () {
		MainScriptRef=GameObject.Find("GameManager").GetComponent<MainScript>();
		playerbehavior=this.gameObject.GetComponent<Player_Behaviour>();
	}

	void Start () {
		Distance = 0.01f;
	}
	
	void Update () {
		if(MainScriptRef.gamestate == GameState.Running){


		// Distance is frame-rate independent: 3 seconds of play gives 30.01, which shows as 30.
		Distance = Distance + Time.deltaTime * 10;

		ScoredCoinLabel.text=CoinsScores.ToString();
		ScoredDistanceLabel.text=((int)Distance).ToString();
		ScoreEventForFluryy((int)Distance);
		}
	}

	public void ManagerObstacle () {
	}
	
	public void CoinsIncreament (int points) {
		CoinsScores = CoinsScores + points;
	}

	/// <summary>
	/// Four bands: 0 to 999, 1000 to 4999, 5000 to 9999, and 10000 or more.
	/// </summary>
	void ScoreEventForFluryy(int score) {
		if(score >= 0 && score < 1000) {
			FlurryAndroid.logEvent("User has scored between O and 1000");
		}else if(score >= 1000 && score < 5000) {
			FlurryAndroid.logEvent("User has scored between 1000 and 5000");
		}else if(score >= 5000 && score < 10000) {
			FlurryAndroid.logEvent("User has scored between 500O and 10000");
		}else if(score >= 10000) {
			FlurryAndroid.logEvent("User has scored above 10000");
		}
	}
}
