/*
 * Drives traffic cars that move forward in three lanes (x of -1.2, 0 and 1.2) while the game is
 * running. When a car triggers against a tagged vehicle ahead of it, the car turns toward a
 * neighbouring lane. A coroutine later straightens the car and snaps it into that lane. Forward
 * motion stops outside GameState.Running, but a ResetCar coroutine that has started still
 * finishes.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Behaviour : MonoBehaviour {
	
	public float Speed;
	GameObject player;
	int direction;
	Vector3 targetRotation;
	bool check;
	MainScript mainScript;
	Player_Behaviour player_Behaviour;
	
	// Use this for initialization
	void Start () {
		// Each car gets its own speed, 4 to 5 units per second, so cars in a lane drift apart.
		Speed = Random.Range(4f,5f);
		player = GameObject.Find("Player");
		 player_Behaviour = GameObject.Find("Player").GetComponent<Player_Behaviour>();
		mainScript = GameObject.Find("GameManager").GetComponent<MainScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if(mainScript.gamestate == GameState.Running)
		{
		// The move follows local z, so while the car is yawed it also slides sideways toward the
		// new lane.
		transform.Translate(0,0,Time.deltaTime*Speed);
		// Cars are destroyed 2 units behind the camera.
		if(transform.position.z < Camera.main.transform.position.z - 2)
		{
			Destroy(gameObject);
		}
		
		// The clamp keeps that sideways drift inside the outer lanes.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -1.2f, 1.2f), transform.position.y, transform.position.z);
		}
	}
	
	/// <summary>
	/// The four cases are identical. The lane change only happens when this car is behind the other
	/// one. A car in the left lane goes to the centre, a car in the right lane goes to the centre,
	/// and a car in the centre picks left or right at even odds. The lane checks use exact float
	/// equality, so a car caught between lanes matches none of them and keeps its heading.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		switch(col.gameObject.tag)
		{
		case "OrangeCar":
			if(transform.position.z < col.gameObject.transform.position.z)
			{
				if (transform.position.x == -1.2f)
				{
					// The yaw is a frame-time angle, not a fixed one: at 60 fps it is 680/60,
					// about 11.3 degrees. A negative angle turns the car left.
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
				
				if(transform.position.x == 0f)
				{
					if(Random.value < 0.5f)
					{
				    transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
					StartCoroutine(ResetCar(1.0f, "Left"));
					}else{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Right"));
				}
					
				}
				if(transform.position.x == 1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1 , 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
			}
			
			break;
		case "YellowCar":
			if(transform.position.z < col.gameObject.transform.position.z)
			{
				if (transform.position.x == -1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
				
				if(transform.position.x == 0.0f)
				{
					if(Random.value < 0.5f)
					{
				    transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
					StartCoroutine(ResetCar(1.0f, "Left"));
					}else{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Right"));
				}
					
				}
				if(transform.position.x == 1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1 , 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
			}
			break;
		case "EnemyBus":
			if(transform.position.z < col.gameObject.transform.position.z)
			{
				
				if (transform.position.x == -1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
				
				if(transform.position.x == 0.0f)
				{
					if(Random.value < 0.5f)
					{
				    transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
					StartCoroutine(ResetCar(1.0f, "Left"));
					}else{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Right"));
				}
					
				}
				if(transform.position.x == 1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1 , 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
			}
			break;
		case "SuperCar":
			if(transform.position.z < col.gameObject.transform.position.z)
			{
			
				if (transform.position.x == -1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
				
				if(transform.position.x == 0f)
				{
					if(Random.value < 0.5f)
					{
				    transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
					StartCoroutine(ResetCar(1.0f, "Left"));
					}else{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine(ResetCar(1.0f, "Right"));
				}
					
				}
				if(transform.position.x == 1.2f)
				{
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1 , 0);
					StartCoroutine(ResetCar(1.0f, "Center"));
				}
			}
			break;
		}
	}	
		/// <summary>
		/// After Delay seconds the car straightens and snaps its x to the exact lane value. This
		/// restores the exact lane positions that the equality checks in OnTriggerEnter need.
		/// </summary>
		IEnumerator ResetCar(float Delay, string Dir)
		{
			yield return new WaitForSeconds(Delay);
			transform.eulerAngles = new Vector3 (0, 0, 0);
			if(Dir == "Center")
				{
					transform.position = new Vector3 (0.0f, transform.position.y, transform.position.z);
				}
				if(Dir == "Left")
				{
					transform.position = new Vector3 (-1.2f, transform.position.y, transform.position.z);
				}
				if(Dir == "Right")
				{
					transform.position = new Vector3 (1.2f, transform.position.y, transform.position.z);
				}
			
		}
}
