/*
 * Once the camera is more than five units past this piece, it asks GameManager for a new piece at
 * the far end and destroys itself.
 */
using UnityEngine;

public class Platform_Behaviour : MonoBehaviour {

	private GameManager roadPlatform;

	void Start () {
		roadPlatform = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	void Update () {
	
		if(Camera.main.transform.position.z > transform.position.z+5.0f)
		{
			roadPlatform.GetTracks();
			Destroy(gameObject);
		}

	}
}
