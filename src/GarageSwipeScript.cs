using UnityEngine;

public class GarageSwipeScript : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	

	
		
	}
	
	void OnEnable()
	{
		// The swipe hint hides itself three seconds after each enable.
		Invoke("DisappearSwipe", 3f);
	}

	void DisappearSwipe()
	{
		gameObject.SetActiveRecursively(false);
	}
}
