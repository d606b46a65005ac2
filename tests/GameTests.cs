/*
 * Drives scene 1 through Host's typed commands and checks the printed output and object state in
 * each play mode. Each test calls Start, which resets the game's static fields, fixes the random
 * seed at 7 and loads the level, then issues more commands with Do, whose printed lines the
 * asserts search. Shot and Shots chain aim, press, aim, release and a five-second wait. Tests run
 * one at a time because the game keeps its state in static fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 1, the game, in each mode.</summary>
public class GameTests : Host
{
	/// <summary>
	/// Tapping the prompt ends the intro; most tests begin with it so the ball can be thrown.
	/// </summary>
	const string Play = "click touchtoplay;";

	/// <summary>
	/// Find only sees live objects, so a hidden or destroyed name makes this throw a
	/// NullReferenceException instead of returning a position.
	/// </summary>
	static Vector3 Position(string name) => Find(name).transform.position;

	/// <summary>
	/// Positions and velocities come from float math, so two vectors count as equal when they lie
	/// within 0.01 of each other.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, $"{expected} is not {actual}");

	[Fact]
	public void IntroPlaysUntilThePromptIsTapped()
	{
		Assert.Contains("animation: Main Camera camera movement", Start(1));
		Assert.Equal(0.38f, Position("soccer_ball").y, 2);
		Assert.Contains("hide: touchtoplay", Do("click touchtoplay"));
		// Hiding the prompt puts it out of Find's reach, since Find skips objects that are not
		// live.
		Assert.Null(Find("touchtoplay"));
		// Host's Start sets is_game_over to true, so false here shows that the tap itself began
		// play.
		Assert.False(throwball.is_game_over);
		Assert.False(Find("Main Camera").animation.IsPlaying("camera movement"));
	}

	[Fact]
	public void ShotFliesToThePointerAndTheBallIsResetFourSecondsLater()
	{
		Start(1, Play + "aim soccer_ball;press;aim target_insider");
		// Aiming after the press spawns the marker as a copy, hence the "(Clone)" suffix that
		// Instantiate adds to the name.
		var aimed = Position("particle(Clone)");
		Assert.Equal(-53.9f, aimed.z, 2);
		Do("release");
		var ball = Find("soccer_ball");
		// The launch velocity is twice the offset from the ball's rest point (y 0.38) to the
		// marker; a marker at z -53.9 gives a z velocity of -107.8.
		Near((aimed - new Vector3(0, 0.38f, 0)) * 2, ball.rigidbody.velocity);
		Assert.Null(Find("particle(Clone)"));
		Do("wait 1");
		Near(new Vector3(ball.transform.position.x, 0.2128144f, ball.transform.position.z), Position("shadow"));
		// The reset comes four seconds after release: at 3.9 s the ball is still away, and at 4.1
		// s it is back at its rest point.
		Do("wait 2.9");
		Assert.NotEqual(0.38f, ball.transform.position.y, 2);
		Do("wait 0.2");
		Assert.Equal(0.38f, ball.transform.position.y, 2);
		Assert.Equal(0, ball.transform.position.z);
	}

	[Fact]
	public void TargetsScoreFiftyInsideAndThirtyOutside()
	{
		var outer = Start(1, Play + Shot("target_outsider"));
		// 030 is the outer ring alone; the inner ring then adds 50 for 080, and a net shot prints
		// no score line.
		Assert.Contains("show: goal\ntext: score = 030", outer);
		Assert.Contains("text: score = 080", Do(Shot("target_insider")));
		Assert.DoesNotContain("text: score", Do(Shot("net")));
	}

	[Fact]
	public void TargetModeBarShrinksEachThrowAndEndsTheGameWhenUsedUp()
	{
		// The bar starts 800 wide and loses 80 per throw, so ten missed throws use it up: after
		// one plus eight the panel is still hidden, and the tenth shows it.
		Assert.Contains("texture power bar (0, 0, 800, 6)", Start(1, Play + "gui", game_status.Target));
		Assert.Contains("texture power bar (0, 0, 720, 6)", Do(Shot("net") + "gui"));
		Assert.DoesNotContain("show: panel", Do(Shots(8, "net")));
		Assert.Contains("show: panel\nhide: resume\ntext: result = Power used up - Score 000", Do(Shot("net")));
	}

	[Fact]
	public void TargetModeHitGivesPartOfTheThrowBack()
	{
		// A hit costs less than a miss: an inner hit leaves 790 of 800, and an outer hit then
		// takes 20 more, down to 770.
		Assert.Contains("texture power bar (0, 0, 790, 6)", Start(1, Play + Shot("target_insider") + "gui", game_status.Target));
		Assert.Contains("texture power bar (0, 0, 770, 6)", Do(Shot("target_outsider") + "gui"));
	}

	[Fact]
	public void ChanceGivesTheBallBackOnAHitAndEndsWithTheScoreAfterFiveMisses()
	{
		var hit = Start(1, Play + Shot("target_insider"));
		// The throw takes a ball (4) and the hit gives it back (5); the next five misses then use
		// all five, and the fifth shows the panel.
		Assert.Contains("texture: balls = 4 balls", hit);
		Assert.Contains("texture: balls = 5 balls", hit);
		Assert.DoesNotContain("show: panel", Do(Shots(4, "net")));
		Assert.Contains("show: panel\nhide: resume\ntext: result = No balls left - Score 050", Do(Shot("net")));
		Assert.DoesNotContain("Paused", Do("click pause"));
	}

	[Fact]
	public void TimedClockCountsDownAndEndsTheGameAtTimeUp()
	{
		var start = Start(1, Play + "wait 15", game_status.TimeBase);
		Assert.Contains("show: time", start);
		// Fifteen seconds into the timed mode the clock reads 00:45, so it starts at one minute;
		// 46 more seconds run it down to 00:00.
		Assert.Contains("text: time = 00:45", start);
		Assert.DoesNotContain("hide: btn next", start);
		Assert.Contains("text: time = 00:00\nshow: panel\nhide: resume\ntext: result = Time up - Score 000", Do("wait 46"));
	}

	[Fact]
	public void NextButtonResetsTheBallAndAsksForAnInterstitial()
	{
		// The 0.2 s wait lets the ball fly before the button resets it.
		var output = Start(1, Play + "aim soccer_ball;press;aim net;release;wait 0.2;click btn next", game_status.TimeBase);
		Assert.Contains("ad: an interstitial would show", output);
		Assert.Equal(0, Position("soccer_ball").z);
		Assert.Contains("hide: btn next", Start(1, "", game_status.Practic));
	}

	[Fact]
	public void TwoPlayerTurnsAlternateWithEachPlayersScoreAndAWinnerAfterFiveRounds()
	{
		// Ten throws make five rounds; after the first two throws, seven more still leave the game
		// open, and the tenth names the winner.
		var first = Start(1, Play + Shot("target_insider"), game_status.Player2);
		Assert.Contains("text: score = 050", first);
		Assert.Contains("texture: player = player 2", first);
		Assert.Contains("text: score = 000", first);
		var second = Do(Shot("net"));
		Assert.Contains("texture: balls = 4 balls", second);
		Assert.Contains("texture: player = player 1", second);
		Assert.Contains("text: score = 050", second);
		Assert.DoesNotContain("show: panel", Do(Shots(7, "net")));
		Assert.Contains("text: result = Player 1 wins", Do(Shot("net")));
	}

	[Fact]
	public void TwoPlayerGameOfMissesIsATieAndRetryKeepsTheMode()
	{
		Assert.Contains("text: result = Tie", Start(1, Play + Shots(10, "net"), game_status.Player2));
		// Retry reloads level 1 in the same two-player mode, while the main menu button loads
		// level 0.
		Assert.Contains("level: 1", Do("click retry"));
		Assert.Equal(game_status.Player2, throwball.GameStatus);
		Assert.Contains("level: 0", Start(1, Play + Shots(10, "net") + "click main menu", game_status.Player2));
	}

	[Fact]
	public void PauseStopsTimeAndResumeHidesThePanel()
	{
		var paused = Start(1, Play + "click pause");
		Assert.Contains("show: panel\ntext: result = Paused", paused);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("hide: panel", Do("click resume"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TargetSpotsCycleThreeResetsEach()
	{
		Start(1, "", game_status.Target);
		// Select is lazy, so the resets run only when Assert.Equal enumerates the spots. The spot
		// moves every third reset, from centre to left (-13.18) to right (13.18) and back, with
		// the first two resets still at centre.
		var spots = Enumerable.Range(0, 9).Select(_ => { Do("send soccer_ball resetball"); return Position("soccer_ball").x; });
		Assert.Equal(new[] { 0, 0, -13.18f, -13.18f, -13.18f, 13.18f, 13.18f, 13.18f, 0 }, spots.Select(x => (float)System.Math.Round(x, 2)));
		Do("send soccer_ball position_change 2");
		// position_change picks a spot directly; spot 2 moves the keeper to x -1.67.
		Assert.Equal(-1.67f, Position("keeper").x, 2);
	}

	[Fact]
	public void PracticeSpotChangesOnlyEveryThirdReset()
	{
		Start(1, "", game_status.Practic);
		var spots = Enumerable.Range(0, 5).Select(_ => { Do("send soccer_ball resetball"); return Position("soccer_ball").x; }).ToArray();
		Assert.Equal(0, spots[0]);
		// Resets one to three share one spot, so in practice mode the spot changes only every
		// third reset.
		Assert.Equal(spots[1], spots[2]);
		Assert.Equal(spots[1], spots[3]);
	}

	[Fact]
	public void AndroidBackKeyInTheGameLoadsTheMenu()
	{
		Assert.Contains("level: 0", Start(1, "platform Android;key Escape"));
	}

	[Fact]
	public void KeeperFacesTheBallDivesThroughItsZoneAndGoesBackToIdle()
	{
		Start(1, Play);
		var keeper = Find("keeper").transform;
		// A forward z of 1 means the keeper faces along +z.
		Assert.Equal(1, keeper.forward.z, 2);
		var dive = Do("aim soccer_ball;press;aim target_insider;release;wait 0.6");
		Assert.Contains("animation: keeper rght_up", dive);
		// 0.6 s after release the keeper is in its right dive and has moved to between x 4 and 5;
		// 1.5 s later it is idle again.
		Assert.Equal(goalkeeper.rght_up, goal_keeper.goalkeeperstate);
		Assert.InRange(keeper.position.x, 4, 5);
		Do("wait 1.5");
		Assert.Equal(goalkeeper.idle, goal_keeper.goalkeeperstate);
	}

	[Fact]
	public void KeeperHoldsEachLongDiveAndDivesAgainAfterIt()
	{
		// From spot 3 an inner-target shot draws a long right dive. The left dive from spot 2
		// prints no idle animation in between, and after five seconds a short dive plays again.
		var longDive = Start(1, Play + "send soccer_ball position_change 3;" + Shot("target_insider"));
		Assert.Contains("animation: keeper gk_long_right_catch", longDive);
		var leftDive = Do("send soccer_ball position_change 2;aim soccer_ball;press;aim left_high_jump;release;wait 0.6");
		Assert.Contains("animation: keeper long_left_catch", leftDive);
		Assert.DoesNotContain("animation: keeper idle", leftDive);
		Assert.Contains("animation: keeper rght_up", Do("wait 5;send soccer_ball position_change 1;" + Shot("target_insider")));
	}

	[Fact]
	public void KeeperWearsOneOfFiveKitsAtRandom()
	{
		var output = Start(1);
		var kit = Find("keeper").renderer.material.mainTexture.name;
		// The texture name from its fifth character on is the kit number, one above the random
		// number the game logs; Host's fixed seed makes the pick repeatable.
		Assert.Contains("random no   =   " + (int.Parse(kit[4..]) - 1), output);
	}

	[Fact]
	public void BallThroughAnAreaTurnsAndRunsThePlayerAndIdleBlendsInWithoutInput()
	{
		// A Vertical axis of 0 means no input, so the runner plays idle and not run.
		var output = Start(1, Play + "axis Vertical 0;" + Shot("target_insider"));
		Assert.Contains("animation: SoccerPlayer run", output);
		// The area turns the player to a yaw of 90 degrees.
		Assert.Equal(90, Find("SoccerPlayer").transform.eulerAngles.y, 2);
		var runner = Find("runner").animation;
		Assert.True(runner.IsPlaying("idle"));
		Assert.False(runner.IsPlaying("run"));
	}

	[Fact]
	public void CameraHelpersFollowFaceAndRemember()
	{
		Start(1, Play + "aim soccer_ball;press;aim target_insider;release;wait 1");
		var ball = Find("soccer_ball").transform;
		Near(ball.position, Position("ball marker"));
		var follow = Find("follow camera").transform;
		// The follow camera stays about 10 units behind the ball in z and looks at it, with a dot
		// product near 1.
		Assert.InRange(follow.position.z - ball.position.z, -10.01f, -9.9f);
		Assert.True(Vector3.Dot(follow.forward, (ball.position - follow.position).normalized) > 0.999f);
		var crowd = Find("crowd").transform;
		// The crowd turns only about the vertical axis, so its forward has no y part yet still
		// points roughly at the main camera.
		Assert.Equal(0, crowd.forward.y, 3);
		Assert.True(Vector3.Dot(crowd.forward, (Position("Main Camera") - crowd.position).normalized) > 0.9f);
		Do("send soccer_ball position_change 2");
		// Changing the spot stores 8.2 as the camera's remembered z, while the camera itself
		// stands at 6.33.
		Assert.Equal(8.2f, Find("Main Camera").GetComponent<CameraMemory>().cameraPos.z, 2);
		Assert.Equal(6.33f, Position("Main Camera").z, 2);
		Assert.Contains("texture health bar (0, 100, 400, 12)", Do("gui"));
	}
}
