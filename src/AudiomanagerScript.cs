/*
 * Plays sound effects through the AudioSource on this object. Each method except StopAllSound
 * fires one clip from MyAudioClip at a fixed index with PlayOneShot, so clips can overlap instead
 * of cutting each other off. StopAllSound halts that same shared source.
 */
using UnityEngine;

public class AudiomanagerScript : MonoBehaviour {
	/// <summary>
	/// The inspector fills this array, and the clip order must match the hard-coded indices the
	/// methods below use.
	/// </summary>
	public AudioClip[] MyAudioClip = new AudioClip[7];
	
	public void CoinSound()
	{
		audio.PlayOneShot(MyAudioClip[3]);
	}
	public void MagnetSound()
	{
		audio.PlayOneShot(MyAudioClip[5]);
	}
	public void SheildSound()
	{
		audio.PlayOneShot(MyAudioClip[4]);
	}
	public void HitSound()
	{
		audio.PlayOneShot(MyAudioClip[2]);
	}
	public void BoostSound()
	{
		audio.PlayOneShot(MyAudioClip[1]);
	}
	
	public void BikeEngineSound()
	{		
		audio.PlayOneShot(MyAudioClip[0]);
	}
	
	public void StopAllSound()
	{
		audio.Stop();
	}
	public void BackgoundSound()
	{
		audio.PlayOneShot(MyAudioClip[7]);
	}
	public void Start1()
	{
		audio.PlayOneShot(MyAudioClip[6]);
	}
	public void Start2()
	{
		audio.PlayOneShot(MyAudioClip[7]);
	}
	public void Start3()
	{
		audio.PlayOneShot(MyAudioClip[8]);
	}
	public void StartGo()
	{
		audio.PlayOneShot(MyAudioClip[9]);
	}
}
