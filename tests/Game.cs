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

	public static string Printed { get { return printed.ToString(); } }

	public static GameObject Find(string name) { return GameObject.Find(name); }
}
