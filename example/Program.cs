// The start: does the Unity player's part. It registers the two scenes, loads "Init", runs frames
// and takes typed commands on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Prime31;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		Start(Array.IndexOf(args, "--tilt") >= 0);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.Write(Run(line));
		PlayerPrefs.Save();
	}

	// A new run of the player: fresh engine, the scenes registered, "Init" loaded.
	public static void Start(bool tilt) {
		Engine.Reset();
		FlurryAndroid.events.Clear();
		Scenes.Tilt = tilt;
		Engine.RegisterScene("Init", Scenes.Init);
		Engine.RegisterScene("BikeRacing", Scenes.BikeRacing);
		Engine.LoadLevel("Init");
	}

	// Runs one console command and returns what it prints.
	public static string Run(string line) {
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		switch (words[0]) {
		case "wait":
			int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60);
			for (int i = 0; i < frames; i++) Engine.Frame();
			return "";
		case "click":
			GameObject target = GameObject.Find(words[1]);
			if (target == null) return "no active object " + words[1] + "\n";
			if (words.Length > 3) target.SendMessage(words[2], Argument(words[3]));
			else target.SendMessage(words[2]);
			return "";
		case "key":
			if (words[1] == "escape") Input.keysDown.Add(KeyCode.Escape);
			return "";
		case "steer":
			Input.horizontal = float.Parse(words[1], CultureInfo.InvariantCulture);
			return "";
		case "tilt":
			Input.acceleration = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0);
			return "";
		case "touch":
			Input.mouseHeld = Input.mouseDown = true;
			return "";
		case "release":
			Input.mouseHeld = false;
			Input.mouseUp = true;
			return "";
		case "background":
			Engine.Broadcast("OnApplicationPause", true);
			return "";
		case "show":
			return Show();
		}
		return "unknown command " + words[0] + "\n";
	}

	static object Argument(string text) {
		bool b;
		int i;
		float f;
		if (bool.TryParse(text, out b)) return b;
		if (int.TryParse(text, out i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		return text;
	}

	// A widget's object with its parent's name before it: "HarleyBuyButton/Background".
	static string Name(Component widget) {
		Transform parent = widget.transform.parent;
		return (parent == null ? "" : parent.gameObject.name + "/") + widget.gameObject.name;
	}

	// The screen as text.
	static string Show() {
		StringBuilder screen = new StringBuilder();
		foreach (UILabel label in GameObject.FindObjectsOfType(typeof(UILabel)))
			screen.AppendLine("label " + Name(label) + ": " + label.text);
		foreach (UISprite sprite in GameObject.FindObjectsOfType(typeof(UISprite)))
			screen.AppendLine("sprite " + Name(sprite) + ": " + sprite.spriteName);
		foreach (UISlider slider in GameObject.FindObjectsOfType(typeof(UISlider)))
			screen.AppendLine("slider " + Name(slider) + ": " + slider.sliderValue.ToString("0.00", CultureInfo.InvariantCulture));
		foreach (string drawn in Engine.DrawGUI())
			screen.AppendLine("gui " + drawn);
		GameObject player = GameObject.Find("Player");
		GameObject manager = GameObject.Find("GameManager");
		if (player != null && manager != null)
			screen.AppendLine("player " + player.transform.position + " " + manager.GetComponent<MainScript>().gamestate);
		foreach (Transform t in GameObject.FindObjectsOfType(typeof(Transform)))
			if (t.gameObject.tag != "Untagged") screen.AppendLine("tagged " + t.gameObject.tag + " " + t.gameObject.name + " " + t.position);
		if (player != null)
			foreach (Transform t in player.transform.Descendants())
				if (t != player.transform && t.gameObject.active) {
					Animation animation = t.GetComponent<Animation>();
					screen.AppendLine("on player: " + t.gameObject.name + (animation != null && animation.playing != null ? " playing " + animation.playing : ""));
				}
		foreach (AudioSource source in GameObject.FindObjectsOfType(typeof(AudioSource)))
			screen.AppendLine("audio " + source.gameObject.name + ": " + (source.clip == null ? "none" : source.clip.name) + (source.isPlaying ? "" : " stopped") + (source.mute ? " muted" : ""));
		GameObject uiRoot = GameObject.Find("UIRoot");
		if (uiRoot != null)
			foreach (Transform panel in uiRoot.transform.children)
				if (panel.gameObject.active) screen.AppendLine("panel " + panel.gameObject.name);
		foreach (TweenPosition tween in GameObject.FindObjectsOfType(typeof(TweenPosition)))
			screen.AppendLine("tween " + tween.gameObject.name + " " + tween.transform.localPosition);
		foreach (Camera camera in GameObject.FindObjectsOfType(typeof(Camera)))
			screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "camera {0} rect {1:0.00} {2:0.00} {3:0.00} {4:0.00} size {5:0.00}", camera.gameObject.name,
				camera.rect.x, camera.rect.y, camera.rect.width, camera.rect.height, camera.orthographicSize));
		List<float> road = new List<float>();
		foreach (Platform_Behaviour segment in GameObject.FindObjectsOfType(typeof(Platform_Behaviour)))
			road.Add(segment.transform.position.z);
		road.Sort();
		if (road.Count > 0)
			screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "road {0} segments, z {1:0.00} to {2:0.00}", road.Count, road[0], road[road.Count - 1]));
		screen.AppendLine("banner " + (AdMobAndroid.bannerShown ? "shown" : "hidden"));
		foreach (KeyValuePair<string, int> e in FlurryAndroid.events)
			screen.AppendLine("event " + e.Key + ": " + e.Value);
		return screen.ToString();
	}
}
