/*
 * Drives scene 0, the main menu, and scene 2, the more-games screen, through Host commands. The
 * tests check the sounds, textures, animations, ads, links and level loads that get printed, and
 * the mode and preferences left behind. Several asserts match runs of lines joined by newlines, so
 * they fix the order of events and not only that they happened.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the main menu, and scene 2, more games.</summary>
public class MenuTests : Host
{
	[Fact]
	public void ModeButtonClickSlidesOutAndLoadsTheGameAfterItsWait()
	{
		// The load comes between 1.5 and 1.7 s after the click: nothing at 1.5 s, then the loading
		// screen, an interstitial request and level 1 after 0.2 s more.
		var clicked = Start(0, "click btn_target;wait 1.5");
		Assert.Contains("sound: click", clicked);
		Assert.Contains("sound: swipe", clicked);
		Assert.Contains("animation: btn2_speaker btn2_out_exit", clicked);
		Assert.Equal(game_status.Target, throwball.GameStatus);
		Assert.DoesNotContain("level: 1", clicked);
		var loaded = Do("wait 0.2");
		Assert.Contains("show: loading\nad: an interstitial would show\nlevel: 1", loaded);
	}

	[Fact]
	public void PhoneTouchEndingOnAModeButtonActsAndAsksForNoAdInTwoPlayer()
	{
		// Only a touch that ends on the button acts; in two-player mode no ad line is printed at
		// all.
		var output = Start(0, "platform Android;touch began btn_2player;touch ended btn_2player;wait 2");
		Assert.Contains("texture: btn_2player = btn_2player pressed", output);
		Assert.Contains("level: 1", output);
		Assert.DoesNotContain("ad:", output);
		Assert.Equal(game_status.Player2, throwball.GameStatus);
	}

	[Fact]
	public void ButtonLooksFollowPointerAndTouchesAndFirstLaunchStoresDefaults()
	{
		var hover = Start(0, "aim btn_timed;aim btn_chance");
		// Pointing at a button plays a click and shows its pressed look, and moving off restores
		// the plain look before the next button lights up.
		Assert.Contains("sound: click\ntexture: btn_timed = btn_timed pressed\ntexture: btn_timed = btn_timed\nsound: click\ntexture: btn_chance = btn_chance pressed", hover);
		var touches = Do("touch began btn_practes;touch ended btn_exit");
		Assert.Contains("texture: btn_practes = btn_practes pressed\ntexture: btn_chance = btn_chance\ntexture: btn_practes = btn_practes", touches);
		// Opening the menu stores these defaults in PlayerPrefs.
		Assert.Equal((4, 1, 1, 1), (PlayerPrefs.GetInt("playerteam"), PlayerPrefs.GetInt("oppentsteam"), PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("Music")));
	}

	[Fact]
	public void CreditsLockTheMenuUntilHalfASecondAfterTheWindowCloses()
	{
		var logs = Start(0, "click btn_more;click btn_rate;click btn_exit");
		Assert.Contains("log: more", logs);
		Assert.Contains("log: rate", logs);
		Assert.Contains("log: exit", logs);
		Assert.Contains("show: credits", Do("click btn_credit"));
		// While the credits are open, mode buttons load nothing even after 2 s. A click in the
		// same batch as closing is still ignored, and only a later click loads level 1.
		Assert.DoesNotContain("level", Do("click btn_target;wait 2"));
		var closed = Do("click credits;click btn_target;wait 2");
		Assert.Contains("hide: credits", closed);
		Assert.DoesNotContain("level", closed);
		Assert.Contains("level: 1", Do("click btn_target;wait 2"));
	}

	[Fact]
	public void AndroidBackKeyQuitsTheMenuUnlessAWindowIsOpen()
	{
		// With the credits window open, the back key does not quit.
		Assert.DoesNotContain("quit", Start(0, "click btn_credit;platform Android;key Escape"));
		Assert.Contains("quit", Start(0, "platform Android;key Escape"));
	}

	[Fact]
	public void SoundSettingIsSavedWhereMusicAndClicksReadIt()
	{
		Assert.Contains("sound: menu music plays", Start(0));
		// Sending SoundON, as the names stand, sets the listener volume to 0 and silences clicks
		// after the reload; SoundOFF brings back the music and volume 1.
		var off = Do("send Menu SoundON;load 0;aim btn_chance");
		Assert.Equal(0, AudioListener.volume);
		Assert.DoesNotContain("sound:", off);
		Assert.Contains("sound: menu music plays", Do("send Menu SoundOFF;load 0"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MenuHandlerAsksForAnAdSetsTheModeAndLoadsTheGame()
	{
		var output = Start(0, "send Menu Timed_fun");
		Assert.Contains("ad: an ad would show\nlevel: 1", output);
		Assert.Equal(game_status.TimeBase, throwball.GameStatus);
	}

	[Fact]
	public void MenuButtonsShowTheirLooksAndTouchAndReplayOrQuit()
	{
		// Scene 2 buttons switch to a selected look under the pointer and back when it leaves, and
		// the touch position label prints where the touch fell.
		var looks = Start(2, "aim replay;aim credit;touch began more");
		Assert.Contains("texture: replay = replay selected", looks);
		Assert.Contains("texture: replay = replay", looks);
		Assert.Contains("texture: more = more selected", looks);
		Assert.Contains("text: touch position = (495.0, 35.0)", looks);
		Assert.Contains("level: 0", Do("click replay"));
		Assert.Contains("quit", Start(2, "click quit"));
	}

	[Fact]
	public void MoreGamesListsGamesAndDownloadOpensThatGamesLink()
	{
		var drawn = Start(2, "gui");
		// The gui command prints each label and texture with its rectangle, one row per listed
		// game.
		Assert.Contains("label Game 3 (125, 343, 650, 40)", drawn);
		Assert.Contains("texture game 4 icon", drawn);
		Assert.Contains("url: market://details?id=game2", Do("click Download 2"));
		Assert.Contains("level: 0", Do("platform Android;key Escape"));
	}

	[Fact]
	public void StripDownloadOnlyLogs()
	{
		// Download 5 only logs and opens no link, unlike Download 2.
		var output = Start(2, "click Download 5");
		Assert.Contains("log: Clicked the button with text", output);
		Assert.DoesNotContain("url:", output);
	}
}
