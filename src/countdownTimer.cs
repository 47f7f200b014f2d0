/*
 * Each GUI pass adds Time.time and initialTime to the stored second count, truncates to whole
 * seconds and splits the result into minutes and seconds. Only the whole-second total is drawn, in
 * a label at (240, 10).
 */
using UnityEngine;

public class countdownTimer : MonoBehaviour {

	public float initialTime;
	public int restSeconds;
	public int roundedRestSeconds;
	public int seconds;
	public int minutes;
	public string textTime;
	int CountSeconds;
	int CountMinutes;
	public bool timeOut;

	public GUIStyle LabelStyle;

	void Start () {
		initialTime = 0;
		// Folds the minute count into seconds, so the later split by 60 can recover both.
		CountSeconds=CountSeconds+CountMinutes*60;
		timeOut = false;
	}

	void Update () {
	
	}

	void OnGUI() {
		float t = Time.time + initialTime;
		restSeconds = (int) (CountSeconds + t);
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		seconds = roundedRestSeconds % 60;
		minutes = roundedRestSeconds / 60;
		textTime = string.Format("{00}",seconds);
		GUI.Label(new Rect(240,10,100,30),"Time: " + restSeconds, LabelStyle );
	}
}
