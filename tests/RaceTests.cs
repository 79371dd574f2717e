using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	[Fact]
	public void RaceHudCountsTimeAndPauses()
	{
		Do("pref MinMin 3.0", "pref MinSec 7.0", "scene 1", "wait 1");
		Assert.Equal("00:00:01", Label("time"));
		Assert.Equal("00:3:7", Label("BestTime"));
		Assert.Equal("0 KPH", Label("sp"));
		Assert.Equal(1, Count(Ad));
		GamePlayClass.Seconds = 59.99f;
		Do("wait 0.02");
		Assert.Equal("00:01:00", Label("time"));
		Assert.Equal(1, PlayerPrefs.GetFloat("minutes"));
		Do("tap SoundOnButton");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Active("MuteButton"));
		Do("tap MuteButton");
		Assert.Equal(1, AudioListener.volume);
		Do("tap PauseButton", "wait 1");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("PausePanal"));
		Assert.False(Active("GamePlayPanal"));
		Assert.Equal("00:01:00", Label("time"));
	}

	[Fact]
	public void PadsDriveTheBusOnlyAfterTheCountdown()
	{
		Do("scene 1", "press RacePad", "wait 1");
		Assert.Equal("0 KPH", Label("sp"));
		Do("release RacePad", "wait 7.2", "press RacePad", "wait 1");
		Assert.True(LapTimer.carSpeed > 0);
		Assert.Equal(LapTimer.carSpeed + " KPH", Label("sp"));
		Assert.True(Drawn("button \"KPH: " + LapTimer.carSpeed + "\""));
		Do("release RacePad", "press BrakePad", "wait 2");
		Assert.Equal("0 KPH", Label("sp"));
		Assert.Equal(0, LapTimer.carSpeed);
	}

	static void Lap()
	{
		Do("enter 1 CheckPoint", "enter 2 CheckPoint", "enter 3 CheckPoint", "enter Finish Finish", "wait 0.1");
	}

	[Fact]
	public void FinishedLapBringsUpTheFinishPanel()
	{
		Do("scene 1", "wait 1");
		Lap();
		Assert.False(Active("GamePlayPanal"));
		Assert.True(Active("FinishPanal"));
		Assert.Equal("00:0:1", Label("GameTime"));
		Assert.True(Active("unityAds") || Count(Ad) == 2);
		Do("tap FinishReplay");
		Assert.Contains("load level 1", Engine.log);
		Lap();
		Do("tap FinishHome");
		Assert.True(Active("MenuClass"));
	}

	[Fact]
	public void FinishPanelKeepsTheBestTimeByItsRules()
	{
		Do("scene 1");
		foreach (var (counter2, minMin, minSec, best) in new[] { (1, 0f, 0f, true), (2, 0f, 0f, false), (2, 1f, 30f, true), (2, 0f, 30f, true), (1, 0f, 30f, true) })
		{
			MenuClass.counter2 = counter2;
			PlayerPrefs.SetFloat("MinMin", minMin);
			PlayerPrefs.SetFloat("MinSec", minSec);
			Do("wait 1");
			Lap();
			Assert.Equal(best, Active("NewBestSprite"));
			Assert.Equal(best ? PlayerPrefs.GetFloat("seconds") : minSec, PlayerPrefs.GetFloat("MinSec"));
			Assert.Equal(best ? "00:0:1" : "00:" + minMin + ":" + minSec, Label("FinishBest"));
			Assert.Equal(2, MenuClass.counter2);
			Do("tap FinishReplay");
		}
	}

	[Fact]
	public void PausePanelResumesReplaysAndGoesHome()
	{
		Do("scene 1", "tap PauseButton", "tap ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("GamePlayPanal"));
		Assert.False(Active("PausePanal"));
		GamePlayClass.Minutes = 3;
		Do("tap PauseButton", "tap ReplayButton");
		Assert.Equal(0, GamePlayClass.Minutes);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("load level 1", Engine.log);
		Do("tap PauseButton", "tap HomeButton");
		Assert.True(Active("MenuClass"));
	}

	[Fact]
	public void CountdownLightsFourSignalsThenFreesTheCar()
	{
		Do("scene 1", "wait 1.5");
		Assert.True(Drawn("texture CountDown_GUI.signalTexture1"));
		Do("wait 2");
		Assert.True(Drawn("texture LapTimer.signalTexture1"));
		Do("wait 3");
		Assert.True(Drawn("texture LapTimer.signalTexture4"));
		Do("wait 1");
		Assert.False(Drawn("texture LapTimer"));
		Assert.True(LapTimer.isTimeUp);
		Do("wait 0.6");
		Assert.False(LapTimer.isTimeUp);

		Do("scene 1");
		GameObject.Find("CountDown").GetComponent<CountDown_GUI>().animationInReplay = 2;
		Do("wait 1.5");
		Assert.False(Drawn("texture CountDown_GUI"));
		Do("wait 2");
		Assert.True(Drawn("texture CountDown_GUI.signalTexture1"));
	}

	[Fact]
	public void LapClockStartsASecondAfterTheStartLineAndStopsAtTheFinish()
	{
		Do("pref time 125", "scene 1", "enter Start", "wait 0.9");
		Assert.Equal(0, LapTimer.totTime);
		Do("wait 2.2");
		Assert.True(Drawn("button \"00:00:02\""));
		Assert.True(Drawn("button \"00:02:05\""));
		Assert.True(Drawn("button \"KPH: 0\""));
		Do("enter 1 CheckPoint", "enter 2 CheckPoint", "enter 3 CheckPoint", "enter Finish Finish", "wait 2");
		Assert.Equal(3, LapTimer.totTime);
		Assert.Equal(3, PlayerPrefs.GetInt("time"));
	}

	[Fact]
	public void CheckpointsAreRecordedOnceAndTheFinishNeedsAllThree()
	{
		Do("scene 1", "enter 1 CheckPoint", "enter 2 CheckPoint", "enter 2 CheckPoint");
		Assert.Equal("1,2", PlayerPrefs.GetString("Check_Point"));
		Assert.Equal("2 Check Point", Text("notificationMassage"));
		Do("enter Finish Finish", "wait 1.1");
		Assert.False(LapTimer.isLevelComp);
		Assert.Equal("", Text("notificationMassage"));
		Do("enter 3 CheckPoint", "enter Finish Finish");
		Assert.True(LapTimer.isLevelComp);
		Assert.True(LapTimer.isTimeUp);
	}

	[Fact]
	public void CollisionVariantRecordsCheckpointsAndFinishes()
	{
		Do("scene 1", "hit 1 CheckPoint", "hit 2 CheckPoint");
		Assert.Equal("2 Completed", Text("notificationMassage"));
		Do("hit Finish Finish");
		Assert.False(LapTimer.isLevelComp);
		Do("hit 3 CheckPoint", "hit Finish Finish");
		Assert.True(LapTimer.isLevelComp);
	}

	[Fact]
	public void BestLapIsKeptOnlyWhenLower()
	{
		foreach (var (stored, kept) in new[] { (1, 1), (100, 2) })
		{
			Do("pref time " + stored, "scene 1", "enter Start", "wait 2.1");
			Do("enter 1 CheckPoint", "enter 2 CheckPoint", "enter 3 CheckPoint", "enter Finish Finish");
			Assert.Equal(kept, PlayerPrefs.GetInt("time"));
		}
	}

	[Fact]
	public void WrongWayWarningBlinksForBackwardMarkersAcrossTheWrap()
	{
		Do("scene 1");
		Assert.False(Warned("13", "14"));
		Assert.True(Warned("12"));
		Assert.False(Warned("13", "54", "1"));
		Assert.True(Warned("54"));
	}

	static bool Warned(params string[] markers)
	{
		foreach (var marker in markers) Do("enter " + marker + " wrongpathcheck");
		Do("wait 0.32");
		var seen = new HashSet<string>();
		for (int i = 0; i < 31; i++)
		{
			Do("wait 0.02");
			seen.Add(Text("wrongMassage"));
		}
		Assert.Contains("", seen);
		return seen.Contains("Wrong Side..");
	}
}
