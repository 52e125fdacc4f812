/*
 * Opens the Tracks scene before each test and clicks its track arrows, lap buttons, select button
 * and side buttons. It checks SelectedTrack and NumberofLap in PlayerPrefs and what the main menu
 * then shows.
 */
using UnityEngine;
using Xunit;

public class TrackSelectionTests : GameTest
{
	public TrackSelectionTests ()
	{
		Game.Load ("Tracks");
	}

	[Fact]
	public void SelectedTrackAndLapsShowOnTheMainMenu ()
	{
		// One next-track click moves to track 1, and one lap click raises the laps from the
		// launch's 3 to 4.
		Assert.Contains ("Play setCarButton_Sound", Click (720, 420));
		Assert.Contains ("Play settingsButton_Sound", Click (720, 550));
		Assert.Equal (4, PlayerPrefs.GetInt ("NumberofLap"));
		Assert.Contains ("Play selectButton_Sound", Click (580, 700));
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedTrack"));
		Assert.Equal ("MainMenu", Game.level);
		var menu = Frame ();
		Assert.Contains ("Snow Hills", menu);
		Assert.Contains ("Label (231,251,600,600) 4", menu);
	}

	[Fact]
	public void TracksStayWithinZeroToTwoAndLapsWithinOneToFour ()
	{
		// Four rounds of increases are expected to stop at track 2 and 4 laps.
		for (int i = 0; i < 4; i++) {
			Click (720, 420);
			Click (720, 550);
		}
		Assert.Equal (4, PlayerPrefs.GetInt ("NumberofLap"));
		Assert.Contains ("City", Click (580, 700));
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedTrack"));
		Game.Load ("Tracks");
		// Four rounds of decreases are expected to stop at track 0 and 1 lap.
		for (int i = 0; i < 4; i++) {
			Click (270, 420);
			Click (660, 550);
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("NumberofLap"));
		Click (580, 700);
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedTrack"));
	}

	[Fact]
	public void MenuGarageAndSettingsButtonsLoadTheirScenes ()
	{
		AssertSideButtonsLoad ("Tracks", (380, "MainMenu"), (470, "Car Garage"), (640, "Settings"));
	}
}
