/*
 * Gives a one-time 1000-coin reward for the social button and marks claimed rewards by swapping
 * the button backgrounds.
 */
using UnityEngine;

public class EarnCoinScript : MonoBehaviour {

	
public	GameObject FaceBookButton;
	public GameObject TwitterButton;
		
		
		
	UISlicedSprite FaceBookButton_bg;
	UISlicedSprite TwitterButton_bg;
	
	public UILabel TotalCoinsLabel;
	

	
	// Use this for initialization
	void Awake () {
		
		// These are cached in Awake, which runs before OnEnable, so the sprite swaps there have
		// their targets.
		FaceBookButton_bg = FaceBookButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
		TwitterButton_bg = TwitterButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
	
			
	
	}
	
	
	
	void Start()
	{
	
	}
	// Update is called once per frame
	void Update () {

	}
	
	void OnEnable()
	{
		
	if(PlayerPrefs.GetInt("GetThousandCoins") == 1)
	{
	FaceBookButton_bg.spriteName = "EARN-COIN";
	}
	if(PlayerPrefs.GetInt("TwitterLikeButton") == 1)
	{
	TwitterButton_bg.spriteName = "EARN-COIN";
	}
	
	
	}
	
	void FaceBookLikeButton()
	{
		// GetThousandCoins guards the reward. The first press adds 1000 coins, saves the flag,
		// updates the label and opens the page in the browser; later presses do nothing.
		if(PlayerPrefs.GetInt("GetThousandCoins") == 0)
		{
		int CoinTrack = PlayerPrefs.GetInt("Coins") + 1000;
		FaceBookButton_bg.spriteName = "EARN-COIN";
		PlayerPrefs.SetInt("Coins",CoinTrack);
		PlayerPrefs.SetInt("GetThousandCoins",1);
		TotalCoinsLabel.text = CoinTrack.ToString();
		
		Application.OpenURL("https://www.facebook.com/ExampleStudioPage");
		

		}
		
		
		
	}
}
