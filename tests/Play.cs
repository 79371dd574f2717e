using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch would and plays through the example's levels with the
/// player's commands; no script may throw or log an error on the way.
/// </summary>
public abstract class Play : IDisposable
{
	protected const string Ad = "ad: an AdMob interstitial would show";

	protected Play()
	{
		Host.Levels();
		PlayerPrefs.DeleteAll();
		Engine.log.Clear();
		Engine.quit = false;
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		MenuClass.counter2 = 0;
		MenueButtonSounds.ButtonSoundBool = PlayModeButtonSounds.ButtonSoundBool = true;
		GamePlayClass.Minutes = GamePlayClass.Seconds = 0;
		Menu_GUI.isQuit = Menu_GUI.isAboutPress = false;
	}

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("exception") || l.StartsWith("error"));
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) Host.Do(command);
	}

	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	protected static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }
	protected static string Look(string name) { return GameObject.Find(name).GetComponent<GUITexture>().texture.name; }
	protected static bool Drawn(string what) { return Engine.drawn.Any(d => d.StartsWith(what)); }
	protected static int Count(string line) { return Engine.log.Count(l => l == line); }
}
