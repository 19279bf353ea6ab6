/*
 * Plays the real levels through Game: each case restarts with fresh statics and saved ints, opens
 * a scene or presses a menu button, presses drawn things by their text and waits for the next
 * scene load before checking the level flags, M1's counters and the saved ints. Two tests gather
 * faults over all 85 levels and assert once at the end, so a run names every failing level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Levels 1 to 30 give 0, 31 to 60 give 1 and 61 to 85 give 2, the index into the easyDone,
	/// medDone, hardDone triple; a non-level scene (Game.Level 0) also gives 0.
	/// </summary>
	static int Tier(int level) => level <= 30 ? 0 : level <= 60 ? 1 : 2;

	/// <summary>A level's static found flag.</summary>
	static FieldInfo Flag(int level) => typeof(M1).Assembly.GetType("L" + level).GetFields()
		.Single(field => field.IsStatic && field.FieldType == typeof(bool));

	static bool Found(int level) => (bool)Flag(level).GetValue(null);

	[Fact]
	public void EveryLevelsNinjaMovesPlayOn()
	{
		var faults = new List<string>();
		for (int level = 1; level <= 85; level++)
		{
			Game.Start();
			Game.Open("Level " + level);
			Game.Press("ninja");
			Game.AwaitLoad();
			int[] done = { M1.easyDone, M1.medDone, M1.hardDone };
			// Example: Level 40 must end with found true, done 0/1/0 and a scene from Level 31 to
			// Level 60 other than Level 40 itself.
			if (!Found(level) || done.Sum() != 1 || done[Tier(level)] != 1 || Game.Level == level || Tier(Game.Level) != Tier(level) || Game.Level == 0)
			{
				faults.Add($"Level {level}: found {Found(level)}, done {string.Join("/", done)}, then {Engine.Scene}");
			}

			Game.Start();
			// Set after Game.Start, which clears M1's statics; one find in endless timed play must
			// score exactly 1 and load some level.
			M1.endless = M1.timeMode = true;
			Game.Open("Level " + level);
			Game.Press("ninja");
			Game.AwaitLoad();
			if (M1.score != 1 || Game.Level == 0)
			{
				faults.Add($"Level {level}, endless: score {M1.score}, then {Engine.Scene}");
			}
		}

		// A saved Level Complete of 6 shows GAUNTLET MODE; the gauntlet must then run Level 1 to
		// Level 85 in order, one find each, and end on Menu 1.
		Game.Start(6);
		Game.Open("Menu 1");
		Game.Press("GAUNTLET MODE");
		for (int level = 1; level <= 85; level++)
		{
			Game.AwaitLoad();
			if (Game.Level != level)
			{
				faults.Add($"Gauntlet: {Engine.Scene} where Level {level} should be");
				break;
			}
			Game.Press("ninja");
		}
		Game.AwaitLoad();
		if (Engine.Scene != "Menu 1")
		{
			faults.Add($"Gauntlet: {Engine.Scene} after Level 85");
		}
		Assert.Empty(faults);
	}

	[Fact]
	public void FinishingATierSavesProgressAndReturnsToTheMenu()
	{
		// Each row gives the button, the starting Level Complete, the finds needed to get back to
		// Menu 1 and the Level Complete after; the last row shows that finishing easy does not
		// lower a saved 6.
		var tiers = new (string button, int saved, int finds, int after)[]
		{
			("EASY MODE", 0, 14, 1), ("EASY TIMED MODE", 1, 30, 2), ("NORMAL MODE", 2, 14, 3),
			("NORMAL TIMED MODE", 3, 30, 4), ("HARD MODE", 4, 12, 5), ("HARD TIMED MODE", 5, 25, 6), ("EASY MODE", 6, 14, 6),
		};
		foreach (var tier in tiers)
		{
			Game.Start(tier.saved);
			Game.Open("Menu 1");
			Game.Press(tier.button);
			Game.AwaitLoad();
			int finds = 0;
			// The cap of 40 ends the loop even if a tier never returns to the menu, and the
			// assertion then fails on the count.
			for (; Engine.Scene != "Menu 1" && finds < 40; finds++)
			{
				Game.Press("ninja");
				Game.AwaitLoad();
			}
			Assert.Equal((tier.button, tier.finds, "Menu 1", tier.after), (tier.button, finds, Engine.Scene, Game.Saved("Level Complete")));
		}
	}

	[Fact]
	public void TimedLevelsShowTheDeadPictureThenTheMenu()
	{
		// Each row gives the starting save, the button and the seconds the level lasts; EASY MODE
		// is untimed, so after 60 seconds there is no dead picture and the level stays.
		foreach (var (saved, button, seconds) in new[] { (1, "EASY TIMED MODE", 15f), (5, "HARD TIMED MODE", 5f), (0, "EASY MODE", 60f) })
		{
			Game.Start(saved);
			Game.Open("Menu 1");
			Game.Press(button);
			Game.AwaitLoad();
			// Checking 0.2 seconds either side of the limit: before it there is no dead picture;
			// after it the dead picture shows but the level stays, and a second later a timed mode
			// is back on the menu.
			Engine.Run(seconds - 0.2f);
			Assert.Null(Game.Find("dead"));
			Engine.Run(0.4f);
			Assert.Equal(button != "EASY MODE", Game.Find("dead") != null);
			Assert.NotEqual(0, Game.Level);
			Engine.Run(1f);
			Assert.Equal(button == "EASY MODE", Game.Level != 0);
		}

		// Under the dead picture a quick double press on the ninjas finds nothing and does not pause,
		// on every level: the fixed one first, since it loads a level a frame later.
		var faults = new List<string>();
		for (int level = 1; level <= 85; level++)
		{
			foreach (bool endless in new[] { true, false })
			{
				Game.Start();
				M1.timeMode = true;
				M1.endless = endless;
				M1.gauntlet = !endless;
				Game.Open("Level " + level);
				// Reversing the drawing order presses the last ninja drawn first; each Game.Press
				// is its own frame, so the presses come in back-to-back frames.
				var ninjas = Engine.Drawn.Where(drawn => drawn.Text == "ninja").Select(drawn => drawn.Rect).Reverse().ToList();
				while (Game.Find("dead") == null)
				{
					Engine.Frame();
				}
				foreach (Rect rect in ninjas)
				{
					Game.Press(rect.x + rect.width / 2, rect.y + rect.height / 2);
				}
				Game.AwaitLoad();
				if (Engine.Scene != "Menu 1" || M1.score != 0 || Found(level))
				{
					faults.Add($"Level {level}, endless {endless}: score {M1.score}, found {Found(level)}, then {Engine.Scene}");
				}
			}
		}
		Assert.Empty(faults);
	}

	[Fact]
	public void TwoQuickPressesPauseUntilResume()
	{
		Game.Start();
		Game.Open("Level 2");
		Game.Press(640, 100);
		// The half second keeps this lone press apart from the pair that follows, so one press on
		// its own is shown not to pause.
		Engine.Run(0.5f);
		Assert.Null(Game.Find("Resume"));

		Game.Press(640, 100);
		Game.Press(640, 100);
		float paused = Time.time;
		Engine.Run(1f);
		Assert.Equal(paused, Time.time);
		Assert.NotNull(Game.Find("bamboo"));

		Game.Press("Resume");
		Engine.Run(1f);
		Assert.True(Time.time > paused + 0.9f);
		Assert.Null(Game.Find("Resume"));

		Game.Press(640, 100);
		Game.Press(640, 100);
		Game.Press("Main Menu");
		Game.AwaitLoad();
		Assert.Equal("Menu 1", Engine.Scene);
	}

	[Fact]
	public void LevelOnePressMakesABlossomWhereItWas()
	{
		Game.Start();
		Game.Open("Level 1");
		Game.Press(640, 100);
		Assert.Contains(Engine.Objects, made => made.name == "blossom(Clone)");
		// The press at GUI point (640, 100) is mouse position (640, 620) on the 720-high screen,
		// which is where every made object must sit.
		Assert.All(Engine.Objects, made => Assert.Equal((640f, 620f), (((GameObject)made).transform.position.x, ((GameObject)made).transform.position.y)));
	}

	[Fact]
	public void LevelOneRollsAgainUntilAnUnfoundLevelComesUp()
	{
		Game.Start();
		for (int level = 2; level <= 30; level++)
		{
			// Marks every easy level except 5 as found; Level 1's own find marks it too, so Level
			// 5 is the only unfound easy level left to roll.
			Flag(level).SetValue(null, level != 5);
		}
		Game.Open("Level 1");
		Game.Press("ninja");
		Game.AwaitLoad();
		Assert.Equal("Level 5", Engine.Scene);
	}
}
