/*
 * Runs the garage screen, where the player picks a bike and first buys it with coins if needed.
 * PlayerId in PlayerPrefs holds the choice (0 SuperBike, 1 Harley, 2 MotoBike, 3 Scooter), and
 * per-bike purchase strings record ownership as "purchased". Start rebuilds the coin total, the
 * owned-bike buttons and the check mark from those keys. Each Select method buys and selects the
 * bike, selects a bike already owned, or does nothing when coins fall short.
 */
using UnityEngine;

public class DetectCentralObject : MonoBehaviour {

	public UISprite SuperBykeSelectedImage;
	public UISprite HarleySelectedImage;
	public UISprite MotoBikeSelectedImage;
	public UISprite BoggySelectedImage;
	public UISprite ScooterSelectedImage;
	public UILabel TotalCoinLabel;
	public UILabel MotoBikeCoinLabel;
	public UILabel MotoBikePurchaseLabel;
	public UILabel HarleyCoinLabel;
	public UILabel HarleyPurchaseLabel;
	public UILabel BoogyCoinLabel;
	public UILabel BoogyPuchaseLabel;
	public UILabel ScooterCoinLabel;
	public UILabel ScooterPuchaseLabel;
	
	
	public GameObject MotoBikeBuyButton;
	public GameObject MotoBikeCoinImg;
	public GameObject HarleyCoinImg;
 	public GameObject HarleyBuyButton;
	public GameObject BoogyBuyButton;
	public GameObject BoogyCoinImg;
	public GameObject ScooterBuyButton;
	public GameObject ScooterCoinImg;
	
	public GameObject PurchaseCoinsPanel;
	public GameObject MeCharacterHUD;
	
	
	
	// Use this for initialization
	void Start () {

		// Shows the saved Coins value, which purchases below reduce and EarnCoinScript increases.
		TotalCoinLabel.text = PlayerPrefs.GetInt("Coins").ToString();
		// GetString returns an empty string for a missing key, so only bikes marked "purchased"
		// lose their price and get the select button.
		if(PlayerPrefs.GetString("purchaseMotoBike").Equals("purchased"))
		{
		MotoBikeCoinImg.SetActiveRecursively(false);
		MotoBikeCoinLabel.text = string.Empty;
		// The button's child sliced sprite is swapped to the select graphic, the same change a
		// purchase makes.
		MotoBikeBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}
		
		if(PlayerPrefs.GetString("purchaseHarley").Equals("purchased"))
		{
		HarleyCoinImg.SetActiveRecursively(false);
		HarleyCoinLabel.text = string.Empty;
		HarleyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}
		


		if(PlayerPrefs.GetString("purchaseScooter").Equals("purchased"))
		{
		ScooterCoinImg.SetActiveRecursively(false);
		ScooterCoinLabel.text = string.Empty;
		ScooterBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}

		
					
		// Only one check mark is set here; the others keep whatever sprite the scene gives them.
		if(PlayerPrefs.GetInt("PlayerId") == 0)
		{
		SuperBykeSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerId") == 1)
		{
		HarleySelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerId") == 2)
		{
		MotoBikeSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerId") == 3)
		{
		ScooterSelectedImage.spriteName = "check_selected";
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// The SuperBike has no price or purchase key, so selecting it always just stores id 0 and
	/// moves the check mark.
	/// </summary>
	public void  SelectSuperBykeCharacter()
	{
		PlayerPrefs.SetInt("PlayerId" ,0);
		// Flurry analytics events are logged on selections and purchases.
		FlurryAndroid.logEvent("SuperBike is Selected");
		SuperBykeSelectedImage.spriteName = "check_selected";
		HarleySelectedImage.spriteName = "check_UnSelected";
		MotoBikeSelectedImage.spriteName = "check_UnSelected";
		ScooterSelectedImage.spriteName = "check_UnSelected";


	}
	
	public void  SelectMotoBikeCharacter()
	{
		// Buying needs at least 7000 coins and no purchase record. For example, 8500 coins leaves
		// 1500 and marks the bike owned.
		if(PlayerPrefs.GetInt("Coins") >= 7000 && PlayerPrefs.GetString("purchaseMotoBike").Equals(string.Empty))
		{
		int charRunning = PlayerPrefs.GetInt("Coins")- 7000;
		PlayerPrefs.SetInt("Coins", charRunning);
		PlayerPrefs.SetInt("PlayerId" ,2);
		FlurryAndroid.logEvent("MotoBike is purchased");
		TotalCoinLabel.text = charRunning.ToString();
		MotoBikeSelectedImage.spriteName = "check_selected";
		SuperBykeSelectedImage.spriteName = "check_UnSelected";
		HarleySelectedImage.spriteName = "check_UnSelected";
		ScooterSelectedImage.spriteName = "check_UnSelected";
		
		MotoBikeCoinImg.SetActiveRecursively(false);
		MotoBikeCoinLabel.text = " ";
		MotoBikeBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		
		// Once this is set, later calls take the select-only branch below and never charge again.
		PlayerPrefs.SetString("purchaseMotoBike", "purchased");
		}
		else 
		{
				
				
		// An unbought bike with too few coins leaves everything unchanged.
		if(PlayerPrefs.GetInt("Coins") < 7000 && PlayerPrefs.GetString("purchaseMotoBike").Equals(string.Empty)){
		
		}
		else if(PlayerPrefs.GetString("purchaseMotoBike").Equals("purchased"))
		{
		// For an owned bike only the stored id and the check marks change; coins are untouched.
		PlayerPrefs.SetInt("PlayerId", 2);
		FlurryAndroid.logEvent("MotoBike is selected");
		MotoBikeSelectedImage.spriteName = "check_selected";
		SuperBykeSelectedImage.spriteName = "check_UnSelected";
		HarleySelectedImage.spriteName = "check_UnSelected";
		ScooterSelectedImage.spriteName = "check_UnSelected";
		}
		
		
		}


	}


	public void SelectHarleyCharacter()
	{
		// Same buy-or-select logic as the MotoBike at the same 7000-coin price, storing id 1.
		if(PlayerPrefs.GetInt("Coins") >= 7000 && PlayerPrefs.GetString("purchaseHarley").Equals(string.Empty))
		{
		int charRunning = PlayerPrefs.GetInt("Coins")- 7000;
		PlayerPrefs.SetInt("Coins", charRunning);
		PlayerPrefs.SetInt("PlayerId" ,1);
		FlurryAndroid.logEvent("Harley is purchased ");
		TotalCoinLabel.text = charRunning.ToString();
		HarleySelectedImage.spriteName ="check_selected";
		SuperBykeSelectedImage.spriteName = "check_UnSelected";
		MotoBikeSelectedImage.spriteName = "check_UnSelected";
		ScooterSelectedImage.spriteName = "check_UnSelected";
		HarleyCoinImg.SetActiveRecursively(false);
		HarleyCoinLabel.text = " ";
		HarleyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		PlayerPrefs.SetString("purchaseHarley", "purchased");
		}
		else 
		{
		if(PlayerPrefs.GetInt("Coins") < 7000 && PlayerPrefs.GetString("purchaseHarley").Equals(string.Empty)){
		
		}
		else if(PlayerPrefs.GetString("purchaseHarley").Equals("purchased"))
		{
		FlurryAndroid.logEvent("Harley is selected ");
		PlayerPrefs.SetInt("PlayerId" ,1);
		MotoBikeSelectedImage.spriteName = "check_UnSelected";
		SuperBykeSelectedImage.spriteName = "check_UnSelected";
		HarleySelectedImage.spriteName ="check_selected";
		ScooterSelectedImage.spriteName = "check_UnSelected";
		}
		
		
		}

	}

	public void SelectScooterCharacter()
	{
		// The Scooter costs 10000. For example, 12000 coins leaves 2000, and id 3 is stored.
		if(PlayerPrefs.GetInt("Coins") >= 10000 && PlayerPrefs.GetString("purchaseScooter").Equals(string.Empty))
		{
		int charRunning = PlayerPrefs.GetInt("Coins")- 10000;
		PlayerPrefs.SetInt("Coins", charRunning);
		PlayerPrefs.SetInt("PlayerId" ,3);
		TotalCoinLabel.text = charRunning.ToString();
		MotoBikeSelectedImage.spriteName = "check_UnSelected";
		SuperBykeSelectedImage.spriteName = "check_UnSelected";
		HarleySelectedImage.spriteName ="check_UnSelected";
			ScooterSelectedImage.spriteName = "check_selected";
			ScooterCoinImg.SetActiveRecursively(false);
			ScooterCoinLabel.text = " ";
			ScooterBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
			PlayerPrefs.SetString("purchaseScooter", "purchased");
			FlurryAndroid.logEvent("Scooter is purchased ");
		}
		else 
		{
		// An unbought scooter with under 10000 coins falls through with no change.
		if(PlayerPrefs.GetInt("Coins") < 10000 && PlayerPrefs.GetString("purchaseScooter").Equals(string.Empty)){
		
		}
		else if(PlayerPrefs.GetString("purchaseScooter").Equals("purchased"))
		{
			PlayerPrefs.SetInt("PlayerId" ,3);
			FlurryAndroid.logEvent("Scooter is selected ");
			MotoBikeSelectedImage.spriteName = "check_UnSelected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName ="check_UnSelected";
			ScooterSelectedImage.spriteName = "check_selected";

		}
		
	}
	}

	public void HomeButton()	
	{
		// The garage returns to the main menu by reloading the scene.
		Application.LoadLevel("BikeRacing");
	}

}
