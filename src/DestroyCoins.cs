using UnityEngine;

public class DestroyCoins : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The coin is removed once it passes behind the camera.
		if(transform.position.z < Camera.main.transform.position.z)
		{
		Destroy(transform.gameObject);
		}
	}
}
