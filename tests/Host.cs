using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes by its own typed commands and reads what it prints.</summary>
public abstract class Host
{
	/// <summary>A fresh start of the program on a level, with the game's statics as a new run has them.</summary>
	protected static string Start(int level, string commands = "", game_status mode = game_status.Chance)
	{
		throwball.GameStatus = mode;
		throwball.is_game_over = true;
		throwball.is_gameover = false;
		throwball.total_score = 0;
		touchonfootball.islaunch_ball = false;
		goal_keeper.goalkeeperstate = goalkeeper.idle;
		mainmenu.is_child_window_show = Menu.is_child_window_show = false;
		UnityEngine.Random.seed = 7;
		var output = new StringWriter();
		Engine.Out = output;
		Scenes.Start(level);
		return output + Do(commands);
	}

	/// <summary>Commands separated by ';', and what they printed.</summary>
	protected static string Do(string commands)
	{
		var output = new StringWriter();
		Engine.Out = output;
		foreach (var command in commands.Split(';')) Scenes.Run(command.Trim());
		Assert.DoesNotContain("error:", output.ToString());
		return output.ToString();
	}

	/// <summary>Press on the ball, release over the target, and wait past the reset 4 s later.</summary>
	protected static string Shot(string target) => $"aim soccer_ball;press;aim {target};release;wait 5;";

	protected static string Shots(int count, string target) => string.Concat(System.Linq.Enumerable.Repeat(Shot(target), count));

	protected static GameObject Find(string name) => GameObject.Find(name);
}
