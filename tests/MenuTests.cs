using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuShowsBestTimeAndRunsItsButtons()
	{
		Do("pref MinMin 2.4", "pref MinSec 7.6", "scene 0", "wait 0.1");
		Assert.Equal("0:2:8", Label("BestTime"));
		Assert.Equal(1, Count(Ad));
		Do("tap MoreButton", "tap RateButton", "tap shareButton");
		Assert.Equal(2, Engine.log.FindAll(l => l.StartsWith("open url https://play.google.com/store/")).Count);
		Assert.Contains("share: the share sheet would open", Engine.log);
		Do("tap SoundOnButton");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Active("SoundOnButton"));
		Do("tap SoundOffButton");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Active("SoundOffButton"));
		Do("tap RaceButton", "wait 0.1");
		Assert.Equal(new[] { "load level 2", "load level 1" }, Engine.log.FindAll(l => l.StartsWith("load")));
	}

	[Fact]
	public void MenuSettingsAreSavedAndTheFirstMenuForcesManual()
	{
		Do("scene 0");
		Assert.Equal(1, PlayerPrefs.GetInt("ManualOn"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("senstivity"));
		Do("tap SettingButton");
		Assert.True(Active("SettingPanal"));
		Assert.False(Active("AllButton"));
		Do("tap AutoUnChecked");
		Assert.True(Active("Auto_Checked"));
		Assert.False(Active("Manual_Checked"));
		GameObject.Find("slider").GetComponent<UISlider>().sliderValue = 0.8f;
		Do("tap SaveButton", "wait 0.1");
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("senstivity"));
		Assert.False(Active("SettingPanal"));
		Assert.True(Active("AllButton"));
		Assert.Equal(2, Count(Ad));

		Do("scene 0");
		Assert.Equal(0.8f, GameObject.Find("slider").GetComponent<UISlider>().sliderValue);
		Assert.True(Active("Auto_Checked"));
		Assert.False(Active("Manual_Checked"));
		Do("key Escape");
		Assert.False(Engine.quit);
		Do("platform Android", "key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ClickSoundsPlayOncePerRequestWhileSoundIsOn()
	{
		Do("scene 0", "tap MoreButton", "wait 0.1");
		Assert.Equal(1, Count("sound MenueButtonSounds.ButtonSound"));
		Do("tap SoundOnButton", "tap MoreButton");
		AudioListener.volume = 1;
		Do("wait 0.1");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Count("sound MenueButtonSounds.ButtonSound"));
		Do("scene 1", "wait 0.1");
		Assert.Equal(0, AudioListener.volume);
		Do("tap SoundOnButton", "tap MuteButton", "tap PauseButton", "wait 0.1");
		Assert.Equal(2, Count("sound PlayModeButtonSounds.ButtonSound"));
	}

	[Fact]
	public void OnGuiMenuShowsTheBestScore()
	{
		Do("pref time 125", "scene 0");
		Assert.True(Drawn("button \"00:02:05\""));
	}

	[Fact]
	public void OnGuiSettingsPanelSavesAndClosesBySaveOrEscape()
	{
		Do("scene 0", "touch 700 320");
		Assert.False(Active("Setting"));
		Assert.True(Drawn("button \"SIMULATION\""));
		Do("touch 336 244", "touch 428 360");
		Assert.Equal("False", PlayerPrefs.GetString("simulation"));
		Assert.Equal(156, PlayerPrefs.GetInt("sonsitivity"));
		Do("touch 620 130");
		Assert.True(Active("Setting"));
		Assert.False(Drawn("button \"SIMULATION\""));
		Do("touch 700 320", "key Escape");
		Assert.True(Active("Setting"));
		Assert.False(Drawn("button \"SIMULATION\""));
	}

	[Fact]
	public void OnGuiQuitDialogClosesOnNoAndQuitsOnYes()
	{
		Do("scene 0", "touch 700 400");
		Assert.True(Drawn("texture Menu_GUI.texQuitBG"));
		Do("touch 500 230");
		Assert.False(Drawn("texture Menu_GUI.texQuitBG"));
		Assert.False(Engine.quit);
		Do("touch 700 400", "touch 300 230");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LoadingScreenLoadsTheRace()
	{
		Do("scene 2", "wait 0.1");
		Assert.Contains("load level 1", Engine.log);
		Assert.True(Active("LapTimer"));
	}

	[Fact]
	public void MatchScreenShowsTheFlagsOfEachStage()
	{
		string[] stages = { "group1", "group2", "semifinal", "final" };
		Do("pref player_tournament 1", "pref oponent_tournament_group1 3", "pref oponent_tournament_group2 2",
			"pref oponent_tournament_semifinal 1", "pref oponent_tournament_final 0");
		for (int stage = 0; stage < 4; stage++)
		{
			Do("pref status_tounament " + stage, "scene 3");
			Assert.Equal("flag1", Look("playerflages_guitexture"));
			Assert.Equal("flag" + (3 - stage), Look("oppontflages_guitexture"));
			Assert.Equal(stages[stage], Look("match_status_gui"));
			Assert.Equal(3 - stage, PlayerPrefs.GetInt("oppentsteam"));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("playerteam"));
	}

	[Fact]
	public void LevelCompleteButtonShowsATouchAndActsOnReleaseOverIt()
	{
		Do("scene 4");
		Time.timeScale = 0;
		Engine.touches = new[] { new Touch { position = new Vector2(400, 220), phase = TouchPhase.Began } };
		Do("wait 0.02");
		Assert.Equal("Replay_down", Look("Replay"));
		Engine.touches = new[] { new Touch { position = new Vector2(10, 10), phase = TouchPhase.Ended } };
		Do("wait 0.02");
		Assert.Equal("Replay_up", Look("Replay"));
		Assert.DoesNotContain("load level 1", Engine.log);
		Do("touch 400 220");
		Assert.Contains("load level 1", Engine.log);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteButtonTakesTheMouseExceptOnPhones()
	{
		Do("pref sound 1", "scene 4", "mouse Mainmenu");
		Assert.Equal(1, Count("sound levelcompleted.click_BtnSound"));
		Assert.Contains("load level 0", Engine.log);
		Do("scene 4", "platform Android", "mouse Next_half");
		Assert.DoesNotContain("load level 1", Engine.log);
	}
}
