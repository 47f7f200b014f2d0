/*
 * Handles the back key during play by opening the pause menu, and applies the saved sound setting
 * whenever the play HUD is enabled.
 */
using UnityEngine;

public class GamePlayBackHandleScript : MonoBehaviour {
	
	public ClickManager_Control ClickManagerRef;
	
	public GameObject MainMenuHUD;
	
	AudioSource[] audioSources;
	
	// Use this for initialization
	
	void Awake()
	{
		// Only AudioSources that are active when Awake runs are captured; the mute loops below
		// touch only this list.
		audioSources = GameObject.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetKeyDown(KeyCode.Escape) && !MainMenuHUD.active		)
		{
			ClickManagerRef.OnPauseButtonClickInPlay();
		}
	
	
	}
	
	void OnEnable()
	{
		if(PlayerPrefs.GetString("sound").Equals("off")){
			StopSound();
		}
		else{
			StartSound();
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
