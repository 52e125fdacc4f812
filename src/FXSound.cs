using UnityEngine;

[System.Serializable]
public class FXSound : MonoBehaviour
{
	
		public AudioClip menuButton_Sound;
		public AudioClip raceButton_Sound;
		public AudioClip setCarButton_Sound;
		public AudioClip settingsButton_Sound;
		public AudioClip selectButton_Sound;
	
		private AudioSource fxSound;
	
		/// <summary>
		/// Adds the source that plays the button sounds, at the saved effects volume (1 when none is
		/// saved, as Music.addCarSoundVolume reads it).
		/// </summary>
		public virtual void Start ()
		{
				fxSound = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
				if (PlayerPrefs.HasKey ("fxSoundVolume"))
						fxSound.volume = PlayerPrefs.GetFloat ("fxSoundVolume");
				else
						fxSound.volume = 1f;
		}

		public virtual void buttonPressed_Menu ()
		{
				playFX (menuButton_Sound);
		}
		public virtual void buttonPressed_Race ()
		{
				playFX (raceButton_Sound);
		}
		public virtual void buttonPressed_SetCar ()
		{
				playFX (setCarButton_Sound);
		}
		public virtual void buttonPressed_Settings ()
		{
				playFX (settingsButton_Sound);
		}
		public virtual void buttonPressed_Select ()
		{
				playFX (selectButton_Sound);
		}

		public virtual void playFX (AudioClip clip)
		{
				fxSound.clip = clip;
				fxSound.Play ();
		}

		/// <summary>
		/// Steps the effects volume by 0.1 within 0..1, as VolumeUp_Music steps the music, and saves
		/// it for Music's engine and skid sounds.
		/// </summary>
		public virtual void VolumeUp_FX ()
		{
				if (fxSound.volume < 1f) {
						fxSound.volume = fxSound.volume + 0.1f;
						PlayerPrefs.SetFloat ("fxSoundVolume", fxSound.volume);
				}
		}
		public virtual void VolumeDown_FX ()
		{
				if (fxSound.volume > 0) {
						fxSound.volume = fxSound.volume - 0.1f;
						PlayerPrefs.SetFloat ("fxSoundVolume", fxSound.volume);
				}
		}
}
