using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Basic on-screen log drawer.  Useful for mobile devices and easier debugging -- all without console commands.
/// To use it, call NGUIDebug.Log("your message");
/// </summary>

public class NGUIDebug : MonoBehaviour
{
	/// <summary>
	/// Keeps at most 21 lines; the oldest line is dropped first.
	/// </summary>
	static List<string> mLines = new List<string>();
	static NGUIDebug mInstance = null;

	/// <summary>
	/// Add a new debug message to be drawn.
	/// </summary>

	static public void Log (string text)
	{
		if (Application.isPlaying)
		{
			if (mLines.Count > 20) mLines.RemoveAt(0);
			mLines.Add(text);

			// The first Log while playing creates a GameObject that persists across scene loads to
			// draw the lines.
			if (mInstance == null)
			{
				GameObject go = new GameObject("_NGUI Debug");
				mInstance = go.AddComponent<NGUIDebug>();
				DontDestroyOnLoad(go);
			}
		}
		else Debug.Log(text);
	}

	/// <summary>
	/// Draw the outline of the given bounds in the scene view.
	/// </summary>

	static public void DrawBounds (Bounds b)
	{
		Vector3 center = b.center;
		Vector3 min = b.center - b.extents;
		Vector3 max = b.center + b.extents;
		Debug.DrawLine(new Vector3(min.x, min.y, center.z), new Vector3(max.x, min.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(min.x, min.y, center.z), new Vector3(min.x, max.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(max.x, min.y, center.z), new Vector3(max.x, max.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(min.x, max.y, center.z), new Vector3(max.x, max.y, center.z), Color.red);
	}

	/// <summary>
	/// Draws the stored lines top to bottom, oldest first.
	/// </summary>
	void OnGUI ()
	{
		for (int i = 0, imax = mLines.Count; i < imax; ++i)
		{
			GUILayout.Label(mLines[i]);
		}
	}
}
