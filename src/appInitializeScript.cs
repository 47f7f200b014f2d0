/*
 * Sets the showAd preference to 0 at startup and loads the Bikeracing scene half a second later.
 */
using UnityEngine;
using System.Collections;

public class appInitializeScript : MonoBehaviour {

	void Start () {
		StartCoroutine ("initialize");
		PlayerPrefs.SetInt("showAd",0);
	}

	IEnumerator initialize () {
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Bikeracing");
	}
}
