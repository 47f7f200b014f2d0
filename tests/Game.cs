using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example as its console does, from cleared PlayerPrefs, and keeps what it prints.
public static class Game {
	static StringWriter printed;

	public static void Begin(bool tilt = false) {
		Program.Start(tilt);
		PlayerPrefs.DeleteAll();
		printed = new StringWriter();
		Console.SetOut(printed);
	}

	public static string Run(params string[] commands) {
		string shown = "";
		foreach (string command in commands) shown += Program.Run(command);
		return shown;
	}

	// Loads the race scene with the tutorial done and runs the countdown until the race is on.
	public static void Race() {
		PlayerPrefs.SetInt("TutorialComplete", 1);
		Run("wait 1", "click UIRoot CallStartingCountDownWindow", "wait 4.4");
	}

	// Runs frame by frame until the condition holds, for at most the given seconds.
	public static void Until(Func<bool> condition, float seconds) {
		for (int i = 0; i < seconds * 60 && !condition(); i++) Run("wait 0.0167");
	}

	public static string Printed { get { return printed.ToString(); } }
	public static T[] All<T>() where T : Component { return (T[])GameObject.FindObjectsOfType(typeof(T)); }
	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static Vector3 Player { get { return Find("Player").transform.position; } }
	public static MainScript Main { get { return Find("GameManager").GetComponent<MainScript>(); } }
	public static GameManager Manager { get { return Find("GameManager").GetComponent<GameManager>(); } }
	public static AudioSource Audio { get { return Find("AudioManager").GetComponent<AudioSource>(); } }
	public static string Label(string name) { return Find(name).GetComponent<UILabel>().text; }
	public static string Sprite(string name) { return Find(name).GetComponent<UISprite>().spriteName; }

	// Puts a copy of a prefab ahead of the player, as GameManager places traffic and power-ups.
	public static GameObject Place(GameObject prefab, float x, float ahead) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, Player.z + ahead), Quaternion.identity);
	}

	// Steers to x, within a step of a frame at 14 units/s.
	public static void SteerTo(float x) {
		Run("steer " + Math.Sign(x - Player.x));
		for (int frames = (int)Math.Round(Math.Abs(x - Player.x) * 60 / 14); frames > 0; frames--) Run("wait 0.0167");
		Run("steer 0");
	}

	// Steers from the middle to x 0.58, between the lanes, where cars pass on either side.
	public static void KeepBetweenLanes() {
		Run("steer 0.5", "wait 0.0833", "steer 0");
	}
}
