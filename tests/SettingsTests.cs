/*
 * Opens the Settings scene before each test and clicks its volume buttons, transmission choices,
 * side buttons and options panel. It checks the stored PlayerPrefs values, the audio sources'
 * volumes and the drawn lines. The bars move 32 pixels per step from 300. The music volume moves
 * 0.025 per step, and the effects volume moves 0.1 per step.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	public SettingsTests ()
	{
		Game.Load ("Settings");
	}

	[Fact]
	public void VolumeButtonsMoveTheBarsAndVolumesAndReopeningShowsThem ()
	{
		// One music step down and two effects steps down. The music bar goes 300 to 268 and its
		// volume 0.25 to 0.225. The effects bar goes 300 to 236 and its volume 1 to 0.8.
		Click (60, 450);
		Click (60, 520);
		Click (60, 520);
		Assert.Equal (268, PlayerPrefs.GetInt ("xForProgressBar_Music"));
		Assert.Equal (0.225f, PlayerPrefs.GetFloat ("backGroundVolume"), 3);
		Assert.Equal (0.225f, Sources () [0].volume, 3);
		Assert.Equal (236, PlayerPrefs.GetInt ("xForProgressBar_FX"));
		Assert.Equal (0.8f, PlayerPrefs.GetFloat ("fxSoundVolume"), 3);
		// One step up each: music back to 300 and 0.25, effects to 268 and 0.9, which the next
		// button sound shows.
		Click (440, 450);
		Click (440, 520);
		Assert.Equal (300, PlayerPrefs.GetInt ("xForProgressBar_Music"));
		Assert.Equal (0.25f, Sources () [0].volume, 3);
		Assert.Equal (268, PlayerPrefs.GetInt ("xForProgressBar_FX"));
		Assert.Contains ("Play settingsButton_Sound at volume 0.9", Output () + Click (500, 290));
		Assert.Equal ((1, 0, 0), (PlayerPrefs.GetInt ("set_Manual_Texture"), PlayerPrefs.GetInt ("set_Auto_Texture"), PlayerPrefs.GetInt ("tranmission")));
		Game.Load ("Settings");
		var reopened = Frame ();
		Assert.Contains ("DrawTexture (86,437,300,22) progressBar_Music", reopened);
		Assert.Contains ("DrawTexture (86,510,268,21) progressBar_FX", reopened);
		Assert.Contains ("DrawTexture (41,271,48,36) transmission_unselect", reopened);
		Assert.Contains ("DrawTexture (371,271,48,36) transmission_select", reopened);
		Click (200, 290);
		Assert.Equal ((0, 1, 1), (PlayerPrefs.GetInt ("set_Manual_Texture"), PlayerPrefs.GetInt ("set_Auto_Texture"), PlayerPrefs.GetInt ("tranmission")));
	}

	[Fact]
	public void BarsStopAtTheirCapAndClampAtZero ()
	{
		// The music bar goes from 300 to 332 and is expected to stop there, while the music volume
		// stays at 0.25.
		Click (440, 450);
		Click (440, 450);
		Assert.Equal (332, PlayerPrefs.GetInt ("xForProgressBar_Music"));
		Assert.Equal (0.25f, Sources () [0].volume, 3);
		// Twelve steps down from 1 would pass zero; both the bar and the volume are expected to
		// stop at 0.
		for (int i = 0; i < 12; i++)
			Click (60, 520);
		Assert.Equal (0, PlayerPrefs.GetInt ("xForProgressBar_FX"));
		Assert.Equal (0f, PlayerPrefs.GetFloat ("fxSoundVolume"));
	}

	[Fact]
	public void MenuGarageAndTracksButtonsLoadTheirScenes ()
	{
		AssertSideButtonsLoad ("Settings", (380, "MainMenu"), (470, "Car Garage"), (550, "Tracks"));
	}

	[Fact]
	public void OptionsPanelSliderTakesClicksAndTogglesActAsRadioPairs ()
	{
		var settings = Script<SettingsButton> ();
		// Sets the click and calls Setting twice. The first call's control takes the click and
		// clears it. The second call draws the changed value, and only that call's output is
		// returned.
		string Panel (float x, float y)
		{
			GUI.click = new Vector3 (x, y, 0);
			settings.Setting ();
			Output ();
			settings.Setting ();
			return Output ();
		}
		Assert.Contains ("HorizontalSlider (327,170,300,30) 99", Panel (624, 180));
		Assert.Contains ("HorizontalSlider (327,170,300,30) 100", Panel (100, 180));
		Assert.Contains ("HorizontalSlider (327,170,300,30) 100", Panel (100, 180));
		var units = Panel (460, 310);
		Assert.Contains ("Km/h off", units);
		Assert.Contains ("MPh on", units);
		// Turning one toggle of a pair on is expected to turn its partner off.
		var sound = Panel (460, 410);
		Assert.Contains ("ON off", sound);
		Assert.Contains ("OFF on", sound);
		Assert.Contains ("Km/h on", Panel (260, 310));
	}
}
