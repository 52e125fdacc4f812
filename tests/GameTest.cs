using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Launches the example's game with no stored settings and reads what it writes.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected GameTest () : this (1024, 768)
	{
	}

	protected GameTest (int width, int height)
	{
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Game.Launch (width, height);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	/// <summary>What was written since the last read.</summary>
	protected string Output ()
	{
		var text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	/// <summary>Runs one frame with a click at that screen pixel and returns what it wrote.</summary>
	protected string Click (float x, float y)
	{
		Output ();
		Game.Frame (new Vector3 (x, y, 0));
		return Output ();
	}

	protected string Frame ()
	{
		Output ();
		Game.Frame ();
		return Output ();
	}

	/// <summary>Clicks each side button of the scene's menu column (x 900, at y) and checks that it
	/// plays the menu sound and loads its level.</summary>
	protected void AssertSideButtonsLoad (string scene, params (int y, string level)[] buttons)
	{
		foreach (var (y, level) in buttons) {
			Game.Load (scene);
			Assert.Contains ("Play menuButton_Sound", Click (900, y));
			Assert.Equal (level, Game.level);
		}
	}

	/// <summary>The audio object's sources: music, engine, effects, then the skid sound.</summary>
	protected static AudioSource[] Sources ()
	{
		return Game.audio.GetComponents<AudioSource> ();
	}

	protected static T Script<T> ()
	{
		return (T)(object)Game.scene [0];
	}
}
