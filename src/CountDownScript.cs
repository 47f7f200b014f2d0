/*
 * Plays a four-stage start countdown each time its window is enabled, showing the One, Two, Three
 * and Go labels in turn, each with its own sound and tween. Each public Activate method hides the
 * previous label and shows the next, so they must be called in that order. DeactiveObject then
 * sets the game running and hides the window.
 */
using UnityEngine;

public class CountDownScript : MonoBehaviour {

	
	public UITweener OneLabelTweener;
	public UITweener TwoLabelTweener;
	public UITweener ThreeLabelTweener;
	public UITweener GoLabelTweener;
	public ClickManager_Control ClickManagerRef;
	
	public AudiomanagerScript AudiomanagerScriptRef;
	// Use this for initialization
	void Start () {

			

		
			
	}
	
	
	void OnEnable()
	{
		GoLabelTweener.gameObject.SetActiveRecursively(false);
		OneLabelTweener.gameObject.SetActiveRecursively(false);
		TwoLabelTweener.gameObject.SetActiveRecursively(false);

		ThreeLabelTweener.gameObject.SetActiveRecursively(false);
		OneLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.Start3();

	OneLabelTweener.Play(true);	
	OneLabelTweener.Reset();
		
	
		
	
	}
		
		
		public void Yebhi()
		{
		OneLabelTweener.gameObject.SetActiveRecursively(true);
		OneLabelTweener.Play(true);	
		OneLabelTweener.Reset();
			
		}
		
		
		// Update is called once per frame
	void Update () {
	
	}
	
	public void ActivateLabelTwo()
	{
		OneLabelTweener.gameObject.SetActiveRecursively(false);
		TwoLabelTweener.gameObject.SetActiveRecursively(true);
			AudiomanagerScriptRef.Start2();

			TwoLabelTweener.Play(true);	
		TwoLabelTweener.Reset();
	}
	
	
	public void ActivateLabelThree()
	{
		
		TwoLabelTweener.gameObject.SetActiveRecursively(false);
		ThreeLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.Start1();

	ThreeLabelTweener.Play(true);	
		ThreeLabelTweener.Reset();
	}
	
	public void ActivateLabelGo()
	{
		
		ThreeLabelTweener.gameObject.SetActiveRecursively(false);
		GoLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.StartGo();

	GoLabelTweener.Play(true);	
		GoLabelTweener.Reset();
	}
	
	
		public void DeactiveObject()
		{
		// The game state is switched to Running at once, while the window stays visible for
		// another 0.2 s of scaled time.
		Invoke("AfterSomeTime", 0.2f);
		ClickManagerRef.OnButtonPlayOn();

		
		}
		
		private void AfterSomeTime()
		{
		GoLabelTweener.gameObject.SetActiveRecursively(false);
		// Disabling the window means the next OnEnable starts the countdown again from the first
		// label.
		gameObject.SetActiveRecursively(false);
		}

		

		
}
