/*
 * Runs the pause menu's sound toggle and back key. The "sound" PlayerPrefs string is the shared
 * setting. "off" mutes every cached AudioSource and shows the mute sprite; anything else,
 * including a missing key, counts as on.
 */
using UnityEngine;

public class GamepauseBackHanldeScript : MonoBehaviour {
	
	public GameObject MainMenuHUD;
	
	public GameObject soundBtn;
	
	AudioSource[] audioSources;
	
	
	UISlicedSprite Soundbg;
	UISlicedSprite vibrateBg;
	
	


	
	// Use this for initialization
	void Start () {

	}
	
	void OnEnable()
	{
		
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
		Soundbg.spriteName = "Pause_Mute";
		}
		else 
		{
		Soundbg.spriteName = "Pause_Sound";	
		}
		
	}
	
	void Awake()
	{
		
		
	audioSources = GameObject.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	
	// Set in Awake so that OnEnable, which runs after it, can update the button sprite.
	Soundbg = soundBtn.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetKeyDown(KeyCode.Escape)  && !MainMenuHUD.active)
		{
		// Time.timeScale was 0 while paused and carries over to the next scene, so it is restored
		// before reloading.
		Time.timeScale = 1;
 		Application.LoadLevel("BikeRacing");
		}
	
	}
	
	
	void SoundButton()
	{
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			PlayerPrefs.SetString("sound","on");
			Soundbg.spriteName = "Pause_Sound";
			StartSound();
		}
		else
		{
			PlayerPrefs.SetString("sound","off");
			Soundbg.spriteName = "Pause_Mute";
			StopSound();
		}
		
		
	}
	
	
	void StartSound()
	{
		foreach(AudioSource audioSource in audioSources)
		{
			audioSource.mute = false;
		}
	}
	
	void StopSound()
	{
		foreach(AudioSource audioSource in audioSources)
		{
			audioSource.mute = true;
		}
	}
	
}
