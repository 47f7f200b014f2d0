/*
 * Component holding a private scroll speed of ten, with empty Start and Update.
 */
using UnityEngine;

public class NitrosTexture : MonoBehaviour {

	private float scrollSpeed=10;

	void Start () {
	
	}
	
	void Update () {
	}
}
