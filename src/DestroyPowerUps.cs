using UnityEngine;

public class DestroyPowerUps : MonoBehaviour
{
	GameObject Player;
	PowerUpBehaviours PowerUpBehaviourRef;
	// Use this for initialization
	void Start ()
	{
			Player = GameObject.Find("Player");
		    PowerUpBehaviourRef = Player.GetComponent<PowerUpBehaviours>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(transform.position.z < Camera.main.transform.position.z)
		{
		// A power-up that passes behind the camera sets NextPowerUpTime to 20 before it is
		// destroyed.
		PowerUpBehaviourRef.NextPowerUpTime = 20;
		Destroy(transform.gameObject);
		}
	}
}
