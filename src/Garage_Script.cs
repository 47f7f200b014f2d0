/*
 * Lets the back key or a home button leave the garage by reloading the BikeRacing scene, and shows
 * the swipe tutorial only on the first garage visit.
 */
using UnityEngine;

public class Garage_Script : MonoBehaviour {

	public GameObject garagePannel;
	public GameObject MainMenuPannel;
	public GameObject StoreGridObjectPannelGarage;
	public GameObject MainMenuHUD;
	public GameObject GarageSwipeTutorialHUD;
	public Vector3 StoreGridPanelPositiongarage;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape)  && !MainMenuHUD.active)
		{
 		Application.LoadLevel("BikeRacing");
		}
	

	}
	
	 void OnGarageMenuToHomeMenu()
		 {
			Application.LoadLevel("BikeRacing");
		}
	
	
	
	void OnEnable()
	{
		// The flag is saved as 1 the first time the tutorial is shown, so later enables skip it.
		if(PlayerPrefs.GetInt("GarageSwipeTutorial") == 0)
		{
		
		GarageSwipeTutorialHUD.SetActiveRecursively(true);
	
		PlayerPrefs.SetInt("GarageSwipeTutorial",1);
		}
	}
}
