/*
 * Spins a pickup about its up axis by a random 1.2 to 1.6 degrees each frame.
 */
using UnityEngine;

public class RotatePowerUp : MonoBehaviour {

	private float RotationSpeed;

	void Start () {
		RotationSpeed = Random.Range (1.2f, 1.6f);
	}
	
	void Update (){
		transform.Rotate(Vector3.up, RotationSpeed);
	}
}
