/*
 * Drives the main menu, its track panel, the race launch, the promotion icon, car upgrades, the
 * minimap camera and the spinner coroutines through the example host. Each test starts from a
 * fresh launch with empty PlayerPrefs. Clicks are screen pixels that Game.Frame hands to the stub
 * GUI. Assertions read the console lines the stub writes for each control, so a string such as
 * "Label (861,13,350,200) 1500" pins both the rect and the text. Prefs are set before Game.Load,
 * which builds a new scene script and calls its Start.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuOpensWithTheStoredTrackCarCoinsAndWins ()
	{
		// PlayerPrefs were cleared just before launch, so the 3 laps were stored by a script that
		// the launch ran.
		Assert.Equal (3, PlayerPrefs.GetInt ("NumberofLap"));
		PlayerPrefs.SetInt ("Toatal Coins", 1500);
		PlayerPrefs.SetInt ("Race Wins", 7);
		PlayerPrefs.SetInt ("SelectedTrack", 1);
		PlayerPrefs.SetInt ("CarNumber", 3);
		PlayerPrefs.SetInt ("NumberofLap", 2);
		// Drops the launch's lines so that only what the load writes is read next.
		Output ();
		Game.Load ("MainMenu");
		var opened = Output ();
		Assert.Contains ("Ad shown", opened);
		Assert.Contains ("Activity indicator stopped", opened);
		var drawn = Frame ();
		Assert.Contains ("Label (861,13,350,200) 1500", drawn);
		Assert.Contains ("Label (961,61,350,200) 7", drawn);
		Assert.Contains ("Label (51,191,1000,1000) Snow Hills", drawn);
		Assert.Contains ("Label (231,251,600,600) 2", drawn);
		Assert.Contains ("3.5 Km", drawn);
		Assert.Contains ("DrawTexture (386,527,145,100) texture", drawn);
	}

	/// <summary>
	/// Number serves as both track and car. Width is the expected stat-bar width in pixels, and 0
	/// means no bar is drawn. A null track means no line with "Km" is drawn.
	/// </summary>
	[Theory]
	[InlineData (0, "Stadium", "2.05 Km", 73)]
	[InlineData (2, "City", "4.5 Km", 73)]
	[InlineData (4, null, null, 220)]
	[InlineData (6, null, null, 0)]
	public void TrackPanelAndStatBarsFollowTheStoredTrackAndCar (int number, string track, string length, int width)
	{
		PlayerPrefs.SetInt ("SelectedTrack", number);
		PlayerPrefs.SetInt ("CarNumber", number);
		Game.Load ("MainMenu");
		var drawn = Frame ();
		if (track == null)
			Assert.DoesNotContain ("Km", drawn);
		else {
			Assert.Contains (track, drawn);
			Assert.Contains (length, drawn);
		}
		// Stat bars are the lines ending in "texture", the name that Game.Fill gives a texture
		// field called texture.
		var bars = drawn.Split ('\n').Where (line => line.EndsWith (" texture")).ToArray ();
		if (width == 0)
			Assert.Empty (bars);
		else
			Assert.All (bars, bar => Assert.Contains ("," + width + ",100)", bar));
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesWithTheMenuSound ()
	{
		var menu = Script<MenuScript> ();
		// A nonzero grid choice is expected to go back to 0 on the click at (900,380).
		menu.selGridInt = 1;
		Assert.Contains ("Play menuButton_Sound", Click (900, 380));
		Assert.Equal (0, menu.selGridInt);
		Assert.Contains ("Play menuButton_Sound", Click (900, 470));
		Assert.Equal ("Car Garage", Loading.levelName);
		Assert.Equal ("Car Garage", Game.level);
		AssertSideButtonsLoad ("MainMenu", (550, "Tracks"), (640, "Settings"));
	}

	/// <summary>
	/// Track 9 lies outside 0..2 and is expected to reach Map3, as track 2 does.
	/// </summary>
	[Theory]
	[InlineData (0, "CarScene")]
	[InlineData (1, "desrt")]
	[InlineData (2, "Map3")]
	[InlineData (9, "Map3")]
	public void RaceLoadsTheStoredTracksLevelThroughLoading (int track, string level)
	{
		PlayerPrefs.SetInt ("SelectedTrack", track);
		Game.Load ("MainMenu");
		// The race click asks for Loading. LoadAsked then loads Loading, whose Start asks for
		// Loading.levelName, and the loop in LoadAsked loads that too, so one frame ends in the
		// race level.
		var raced = Click (300, 500);
		Assert.Contains ("Play raceButton_Sound", raced);
		Assert.Contains ("Loaded level Loading", raced);
		Assert.Equal (level, Game.level);
	}

	[Theory]
	[InlineData ("MainMenu")]
	[InlineData ("Tracks")]
	public void PromotionIconSwingsOpensTheStoreAndHidesBehindTheCross (string scene)
	{
		Game.Load (scene);
		// Dynamic reads the inc field of whichever promoter script the scene holds: MenuScript or
		// TrackSelectionMenu.
		dynamic promoter = Game.scene [0];
		int smallest = 200, largest = 0;
		for (int frame = 0; frame < 500; frame++) {
			Game.Frame ();
			// The first 200 frames are left out of the minimum, so smallest is the low end of the
			// running swing, while largest covers all 500 frames.
			if (frame > 200)
				smallest = System.Math.Min (smallest, (int)promoter.inc);
			largest = System.Math.Max (largest, (int)promoter.inc);
		}
		Assert.Equal ((50, 200), (smallest, largest));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Click (120, 560));
		Click (20, 560);
		Assert.DoesNotContain (" Icon", Frame ());
	}

	[Fact]
	public void UpgradesCostAThousandCoinsUpToTheCap ()
	{
		var menu = Script<MenuScript> ();
		PlayerPrefs.SetInt ("CarNumber", 2);
		PlayerPrefs.SetInt ("Toatal Coins", 3500);
		// Three buys at 1000 coins each take 3500 down to 500 and bring Car3 Brakes to 426;
		// CarNumber 2 is read through the "Car3" keys.
		for (int i = 0; i < 3; i++)
			menu.UpdateCarBrakes ();
		Assert.Equal ((426, 500), (PlayerPrefs.GetInt ("Car3 Brakes"), PlayerPrefs.GetInt ("Toatal Coins")));
		Assert.False ((bool)typeof(MenuScript).GetField ("updateVisible3", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (menu));
		Output ();
		// A fourth brake buy is expected to write "Fully Upgraded", and speed and acceleration
		// buys with 500 coins are expected to change nothing.
		menu.UpdateCarBrakes ();
		Assert.Contains ("Fully Upgraded", Output ());
		menu.UpdateCarSpeed ();
		menu.UpdateCarAcceleration ();
		Assert.Equal ((0, 0, 500), (PlayerPrefs.GetInt ("Car3 Speed"), PlayerPrefs.GetInt ("Car3 Acceleration"), PlayerPrefs.GetInt ("Toatal Coins")));
	}

	[Fact]
	public void UpgradeFlagStaysSetPastTheCapAndOtherCarsBuyNothing ()
	{
		var menu = Script<MenuScript> ();
		// A Car1 Speed of 568 is expected to leave the second upgrade flag set.
		PlayerPrefs.SetInt ("Car1 Speed", 568);
		menu.updateBtnsVisible ();
		Assert.True ((bool)typeof(MenuScript).GetField ("updateVisible2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (menu));
		// With CarNumber 3, an upgrade is expected to spend none of the 5000 coins.
		PlayerPrefs.SetInt ("CarNumber", 3);
		PlayerPrefs.SetInt ("Toatal Coins", 5000);
		menu.UpdateCarAcceleration ();
		Assert.Equal (5000, PlayerPrefs.GetInt ("Toatal Coins"));
	}

	[Fact]
	public void MinimapCameraShowsAtTheRaceAndHidesOnDestroy ()
	{
		// With no stored track, the race click ends in a race level whose only script is
		// MiniCameraScript.
		Click (300, 500);
		var camera = Script<MiniCameraScript> ();
		Assert.True (camera.gameObject.activeSelf);
		camera.Destroy ();
		Assert.False (camera.gameObject.activeSelf);
	}

	[Fact]
	public void SpinnerCoroutinesStartTheIndicatorAndSettingsReturnsToTheMenu ()
	{
		var menuSpinner = Script<MenuScript> ().IEnumerator ();
		// Steps the coroutine to its end by hand, since nothing in the host steps coroutines.
		while (menuSpinner.MoveNext ()) {
		}
		Assert.Contains ("Activity indicator started", Output ());
		Game.Load ("Settings");
		var settingsSpinner = Script<SettingsButton> ().IEnumerator ();
		while (settingsSpinner.MoveNext ()) {
		}
		Assert.Contains ("Activity indicator started", Output ());
		// One frame in Settings is expected to load MainMenu and stop the indicator.
		Game.Frame ();
		Assert.Equal ("MainMenu", Game.level);
		Assert.Contains ("Activity indicator stopped", Output ());
	}
}
