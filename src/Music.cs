/*
 * Adds and plays AudioSources for looping menu or gameplay music, the car engine and skidding,
 * with volumes read from PlayerPrefs. Start must run first, because it creates the music and
 * engine sources that the other methods use. The static car_SoundPitch lets other code set the
 * engine pitch and then apply it through adjustPitch.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour
{
	
		public AudioClip backGround_Music;
		public AudioClip backGround_gamePlay;
		public AudioClip car_Sound;
		[System.NonSerialized]
		public static float car_SoundPitch;
		public AudioClip skidSoundClip;
		private AudioSource skidSound;
	
	
		private AudioSource backGround;
		private AudioSource carSound_Source;
	
		public virtual void Start ()
		{
				PlayerPrefs.SetInt ("tranmission", 1);
				// The engine loop starts at pitch 0 until other code raises car_SoundPitch and
				// calls adjustPitch.
				car_SoundPitch = 0;
				playSound ();
				playCarSound ();
			
		}

		public virtual void Update ()
		{
	
		}
		public virtual void OnGUI ()
		{
	
		}

		public virtual void playSound ()
		{	
				backGround = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
				backGround.loop = true;
				backGround.clip = backGround_Music;
				backGround.volume = 0.25f;
				backGround.Play ();
				// A saved music volume replaces the 0.25 default set above.
				if (PlayerPrefs.HasKey ("backGroundVolume"))
						backGround.volume = PlayerPrefs.GetFloat ("backGroundVolume");
				else
						backGround.volume = 0.25f;
		}
		public virtual void VolumeUp_Music ()
		{
				PlayerPrefs.SetInt ("Music_pref", 1);		
				// Steps up by 0.025 only while below 0.25, so 0.225 becomes 0.25 and further calls
				// change nothing.
				if (backGround.volume >= 0.25f) {
				} else {
						backGround.volume = backGround.volume + 0.025f;
						PlayerPrefs.SetFloat ("backGroundVolume", backGround.volume);
			
				}
		}
		public virtual void VolumeDown_Music ()
		{
				PlayerPrefs.SetInt ("Music_pref", 0);
				// The guard only stops once volume is below 0, so a call at 0 still subtracts and
				// stores the result.
				if (backGround.volume < 0) {
				} else {
						backGround.volume = backGround.volume - 0.025f;
						PlayerPrefs.SetFloat ("backGroundVolume", backGround.volume);
			
				}
		}
		public virtual void gamePlaySound ()
		{
				// Uses the same source as playSound, so playSound must have run first.
				backGround.clip = backGround_gamePlay;
				backGround.Play ();
		}
		public virtual void menuSound ()
		{
				backGround.clip = backGround_Music;
				backGround.Play ();
		}
	
		public virtual void playCarSound ()
		{
				carSound_Source = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
				carSound_Source.loop = true;
				carSound_Source.clip = car_Sound;
				carSound_Source.volume = 1f;
				carSound_Source.Play ();
				carSound_Source.pitch = car_SoundPitch;
				addCarSoundVolume ();
		}
	
		public virtual void adjustPitch ()
		{
				carSound_Source.pitch = car_SoundPitch;
		}
	
		public virtual void adjustVolume ()
		{
				// Mutes the engine; adjustCarFX restores the saved effects volume.
				carSound_Source.volume = 0;
		}
	
		public virtual void adjustCarFX ()
		{
				addCarSoundVolume ();
		}

		public virtual void addCarSoundVolume ()
		{
				if (PlayerPrefs.HasKey ("fxSoundVolume"))
						carSound_Source.volume = PlayerPrefs.GetFloat ("fxSoundVolume");
				else
						carSound_Source.volume = 1f;
		}
	
	
	
		/// <summary>
		/// The first call adds the skid AudioSource and later calls replay it; the skid volume is
		/// capped at 0.05 even when the effects volume is higher.
		/// </summary>
		public virtual void playSkiddingSound ()
		{
				if (skidSound == null)
						skidSound = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;		
				skidSound.clip = skidSoundClip;
				skidSound.volume = 0.05f;
				skidSound.pitch = 0.65f;
				skidSound.Play ();
		
				// An effects volume below 0.05 is used as it is; with no saved value, the skid
				// plays at 0.05.
				if (PlayerPrefs.HasKey ("fxSoundVolume")) {
						if (PlayerPrefs.GetFloat ("fxSoundVolume") >= 0.05f)
								skidSound.volume = 0.05f;
						else
								skidSound.volume = PlayerPrefs.GetFloat ("fxSoundVolume");
			
				} else
						skidSound.volume = 0.05f;
		
		}
		public virtual void Main ()
		{

		}
}
