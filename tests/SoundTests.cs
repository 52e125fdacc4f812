/*
 * Checks the persistent audio object's Music and FXSound scripts. The tests cover the stored
 * volumes read at launch, which clips play, the engine's pitch and volume, and the skid source's
 * cap. They also cover the button messages, the effects volume steps and Loading's hand-off of its
 * level.
 */
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
	[Fact]
	public void MusicPlaysAtTheStoredVolumeAndTheEngineFollowsPitchAndEffectsVolume ()
	{
		PlayerPrefs.SetFloat ("backGroundVolume", 0.1f);
		PlayerPrefs.SetFloat ("fxSoundVolume", 0.5f);
		// Relaunches so that the Start methods read the prefs just set.
		Game.Launch (1024, 768);
		var music = Game.audio.GetComponents<Music> () [0];
		var background = Sources () [0];
		var engine = Sources () [1];
		// The engine source is expected to start silent and at pitch 0, whatever effects volume is
		// stored.
		Assert.Equal ((0.1f, 0.5f, 0f), (background.volume, engine.volume, engine.pitch));
		Output ();
		music.gamePlaySound ();
		music.menuSound ();
		Assert.Equal ("Play backGround_gamePlay at volume 0.1\nPlay backGround_Music at volume 0.1\n", Output ());
		Music.car_SoundPitch = 1.5f;
		music.adjustPitch ();
		music.adjustVolume ();
		Assert.Equal ((1.5f, 0f), (engine.pitch, engine.volume));
		music.adjustCarFX ();
		Assert.Equal (0.5f, engine.volume);
	}

	[Fact]
	public void SkidSoundIsCappedAtFiveHundredths ()
	{
		var music = Game.audio.GetComponents<Music> () [0];
		PlayerPrefs.SetFloat ("fxSoundVolume", 0.8f);
		// The first call adds a fourth source, and with 0.8 stored its volume is held at 0.05.
		music.playSkiddingSound ();
		var skid = Sources () [3];
		Assert.Equal (0.05f, skid.volume);
		PlayerPrefs.SetFloat ("fxSoundVolume", 0.02f);
		// A second call reuses that source, so there are still four, and 0.02, being below the
		// cap, is kept.
		music.playSkiddingSound ();
		Assert.Equal ((4, 0.02f), (Sources ().Length, skid.volume));
	}

	[Fact]
	public void EachButtonMessagePlaysItsSoundAtTheStoredEffectsVolume ()
	{
		PlayerPrefs.SetFloat ("fxSoundVolume", 0.3f);
		Game.Launch (1024, 768);
		Output ();
		foreach (var button in new[] { "Menu", "Race", "SetCar", "Settings", "Select" })
			Game.audio.SendMessage ("buttonPressed_" + button);
		Assert.Equal ("Play menuButton_Sound at volume 0.3\nPlay raceButton_Sound at volume 0.3\nPlay setCarButton_Sound at volume 0.3\n"
			+ "Play settingsButton_Sound at volume 0.3\nPlay selectButton_Sound at volume 0.3\n", Output ());
	}

	[Fact]
	public void EffectsVolumeStepsByATenthWithinZeroAndOne ()
	{
		// With nothing stored the source is at 1, so VolumeUp_FX's guard neither changes nor saves
		// anything.
		Game.audio.SendMessage ("VolumeUp_FX");
		Assert.False (PlayerPrefs.HasKey ("fxSoundVolume"));
		Game.audio.SendMessage ("VolumeDown_FX");
		Assert.Equal (0.9f, PlayerPrefs.GetFloat ("fxSoundVolume"), 3);
		// The stub's volume setter clamps a last step below 0 to 0. After that, the guard in
		// VolumeDown_FX stops any further steps.
		for (int i = 0; i < 12; i++)
			Game.audio.SendMessage ("VolumeDown_FX");
		Assert.Equal (0f, PlayerPrefs.GetFloat ("fxSoundVolume"));
		Game.audio.SendMessage ("VolumeUp_FX");
		Assert.Equal (0.1f, PlayerPrefs.GetFloat ("fxSoundVolume"), 3);
		Assert.Equal (0.1f, Sources () [2].volume, 3);
	}

	[Fact]
	public void LoadingHandsOnTheLevelItWasGiven ()
	{
		Loading.levelName = "Map3";
		Game.Load ("Loading");
		Assert.Equal ("Map3", Game.level);
	}
}
