/*
 * Checks the intro's logo fade and the timing of its Start button, which mode buttons each saved
 * Level Complete shows, which tier each mode opens and how endless runs are scored and their best
 * saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroFadesTheLogoInAndOutThenStartOpensTheMenu()
	{
		Game.Start();
		Engine.Run(1.9f);
		// At 1.9 seconds the eye is drawn fully transparent; its alpha has risen by 2.9 seconds
		// and is higher at 6.9 than at either 2.9 or 7.9.
		Assert.Equal(0, Game.Find("eye").Alpha);
		Engine.Run(1f);
		float rising = Game.Find("eye").Alpha;
		Engine.Run(4f);
		float top = Game.Find("eye").Alpha;
		Engine.Run(1f);
		Assert.True(0 < rising && rising < top && Game.Find("eye").Alpha < top);
		Engine.Run(2.5f);
		// Start is still absent at 10.4 seconds and must be present by 10.6.
		Assert.Null(Game.Find("Start"));

		Engine.Run(0.2f);
		Assert.NotNull(Game.Find("(c) 2014 Alex Doe / Dorderix Games"));
		Game.Press("Start");
		Game.AwaitLoad();
		Assert.Equal("Menu 1", Engine.Scene);
	}

	[Fact]
	public void SavedProgressUnlocksTheModes()
	{
		string[] modes = { "EASY MODE", "EASY TIMED MODE", "NORMAL MODE", "NORMAL TIMED MODE", "HARD MODE", "HARD TIMED MODE", "GAUNTLET MODE" };
		for (int saved = 0; saved <= 6; saved++)
		{
			Game.Start(saved);
			Game.Open("Menu 1");
			// A saved n shows the first n + 1 modes in this order; saved 2, for example, gives
			// EASY MODE, EASY TIMED MODE and NORMAL MODE.
			Assert.Equal(modes.Take(saved + 1), Engine.Drawn.Where(drawn => drawn.Kind == "button" && drawn.Text.EndsWith("MODE")).Select(drawn => drawn.Text));
		}
	}

	[Fact]
	public void EachModeOpensALevelOfItsTier()
	{
		var modes = new (string button, int first, int last, bool timed)[]
		{
			("EASY MODE", 1, 30, false), ("EASY TIMED MODE", 1, 30, true), ("NORMAL MODE", 31, 60, false), ("NORMAL TIMED MODE", 31, 60, true),
			("HARD MODE", 61, 85, false), ("HARD TIMED MODE", 61, 85, true), ("GAUNTLET MODE", 1, 1, true),
		};
		foreach (var mode in modes)
		{
			Game.Start(6);
			Game.Open("Menu 1");
			Game.Press(mode.button);
			Game.AwaitLoad();
			Assert.InRange(Game.Level, mode.first, mode.last);
			Assert.Equal((mode.button, mode.timed, mode.button == "GAUNTLET MODE"), (mode.button, M1.timeMode, M1.gauntlet));
		}
	}

	[Fact]
	public void EndlessRunsScoreAndTheMenuKeepsTheBest()
	{
		Game.Start(0, 3);
		Game.Open("Menu 1");
		Assert.Null(Game.Find("ENDLESS MODE"));
		// Presses the first thing drawn with empty text, after which the endless high score label
		// shows the saved 3.
		Game.Press("");
		Assert.NotNull(Game.Find("ENDLESS HIGH SCORE: 3"));

		int best = 0;
		foreach (int finds in new[] { 8, 1 })
		{
			Game.Press("ENDLESS MODE");
			for (int find = 0; find < finds; find++)
			{
				Game.AwaitLoad();
				Assert.InRange(Game.Level, 1, 85);
				Game.Press("ninja");
			}
			Game.AwaitLoad();
			best = System.Math.Max(best, M1.score);
			// Seventeen seconds without a press must end the run on Menu 1; the saved best is the
			// larger score, so the one-find run leaves the eight-find score in place.
			Engine.Run(17f);
			Assert.Equal("Menu 1", Engine.Scene);
			Assert.True(best > 3);
			Assert.Equal(best, Game.Saved("Score"));
			Assert.NotNull(Game.Find("ENDLESS HIGH SCORE: " + best));
		}
	}
}
