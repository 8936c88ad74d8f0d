/*
 * Tests for play on the main stage: the starting layout, the camera slide, the tile schedule over
 * a full run, scoring, and heart loss from light taps and missed tiles. Each test uses the Game
 * helper and reads tile rows, hearts and score from the objects printed after each command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class StageTests {
	[Fact]
	public void J5_TheStageStartsWithThreeLivesScoreZeroTheStartTileAndThreeRows() {
		using Game game = new Game();
		// After 1.05 s the camera is still sliding down (Y between -10 and -9), and half a second
		// later it reaches 0.
		string output = game.Do("wait 1", "tap 300 400", "wait 1.05");
		Assert.Equal("MainStage", game.Scene);
		Assert.InRange(game.CameraY, -10, -9);
		game.Do("wait 0.5");
		Assert.Equal(0, game.CameraY);
		Assert.Contains("LogScreen LEVEL 1", output);
		Assert.Equal("0", game.Score);
		Assert.Equal(3, game.Hearts);
		Assert.Equal(new Item("TileStart(Clone)", 300, 127, null), game.Find("TileStart(Clone)"));
		// The three opening rows are 250 px apart, each with one dark tile among four.
		foreach (int y in new[] { 375, 625, 875 }) {
			Assert.Single(game.Dark(), i => i.Y == y);
			Assert.Equal(3, game.Screen.Count(i => i.Name == "buttonWhite(Clone)" && i.Y == y));
		}
	}

	[Fact]
	public void J6_TheClockStartsAtTheFirstTapAndTheScheduleRunsTo710Seconds() {
		using Game game = new Game().ToStage();
		// Before the start tap the dark tiles must not move.
		List<Item> still = game.Dark().ToList();
		game.Do("wait 0.5");
		Assert.Equal(still, game.Dark().ToList());

		float start = game.StartPlay();
		Item tile = game.Find("buttonBlack_0(Clone)");
		game.Do("wait 1");
		// The same tile, matched by name and X, must be 240 px lower in Y after one second, within
		// 1 px.
		Assert.Equal(tile.Y - 240, game.Screen.First(i => i.Name == tile.Name && i.X == tile.X).Y, 1.0);
		List<int> rows = game.Screen.Where(i => i.Name.StartsWith("button")).Select(i => i.Y).Distinct().OrderBy(y => y).ToList();
		// Pairing rows.Skip(1) with rows compares each row with the one before it, so every gap
		// must be 250 px.
		Assert.All(rows.Skip(1).Zip(rows), r => Assert.Equal(250, r.First - r.Second, 1.0));

		// A player who taps every dark tile in view until 600 s, then none: after 595 s a missed tile costs nothing.
		var levels = new List<string>();
		var first = new Dictionary<string, float>();
		float lightRow = -1, darkRow = -1, turned = -1;
		while (!game.Over && game.Time - start < 720) {
			// Before 600 s every dark tile in view is tapped at once; after that the loop only
			// waits 0.1 s per step.
			string output = game.Time - start < 600 && game.Dark().Any() ? game.Tap(game.Dark().ToArray()) : game.Do("wait 0.1");
			float t = game.Time - start;
			levels.AddRange(Regex.Matches(output, "LogScreen (.*)").Select(m => m.Groups[1].Value));
			// TryAdd keeps only the first time each dark tile name appears.
			foreach (Item i in game.Dark()) first.TryAdd(i.Name, t);
			// Only full rows of four tiles count when finding the first all-light row and the
			// first all-dark row.
			foreach (var row in game.Screen.Where(i => i.Name.StartsWith("button")).GroupBy(i => i.Y).Where(r => r.Count() == 4)) {
				if (row.All(i => i.Name == "buttonWhite(Clone)") && lightRow < 0) lightRow = t;
				if (row.All(i => i.Name.StartsWith("buttonBlack")) && darkRow < 0) darkRow = t;
			}
			if (game.Angle == 180 && turned < 0) turned = t;
		}
		// The run must stop between 710 and 710.5 s after the start tap.
		Assert.InRange(game.Time - start, 710, 710.5);
		Assert.Equal(new[] { "LEVEL 2", "LEVEL 3", "LEVEL 4", "LEVEL 5", "LEVEL 6", "LEVEL 7", "LEVEL 8", "LEVEL 9", "LEVEL 10", "FINAL LEVEL" }, levels);
		Assert.InRange(lightRow, 22, 26);
		Assert.InRange(darkRow, 605, 620);
		Assert.InRange(turned, 64, 64.2);
		Assert.InRange(first["buttonBlack_1(Clone)"], 0, 2);
		Assert.InRange(first["buttonBlack_1_2(Clone)"], 22, 26);
		Assert.InRange(first["buttonBlack_2(Clone)"], 61, 66);
		// No heart was lost during the tapping or the misses after it.
		Assert.Equal(3, game.Screen.Count(i => i.Name.StartsWith("corazon_")));
	}

	[Fact]
	public void J7_DarkTapsScoreAndClearTheTileLightTapsCostAHeartAndTheThirdEndsTheGame() {
		using Game game = new Game().ToStage();
		game.StartPlay();
		game.Do("wait 1.1");
		Item exploding = game.Find("buttonBlack_0(Clone)");
		game.Tap(exploding);
		// The start tap scores 1, so this first dark tap makes the score 2.
		Assert.Equal("2", game.Score);
		Assert.NotNull(game.Find("Explosion(Clone)"));
		// No dark tile may remain in that column within half a row (125 px).
		Assert.DoesNotContain(game.Dark(), i => i.X == exploding.X && Math.Abs(i.Y - exploding.Y) < 125);
		Item flying = game.Find("buttonBlack_1(Clone)");
		game.Tap(flying);
		Assert.Equal("3", game.Score);
		// This tile kind stays on screen but moves more than 50 px sideways when tapped.
		Assert.Contains(game.Dark(), i => i.Name == flying.Name && Math.Abs(i.X - flying.X) > 50);

		// Each light tap costs a heart and leaves a wrong marker; the third ends the game and the
		// score label disappears.
		for (int lost = 1; lost <= 3; lost++) {
			Item light = game.Light();
			game.Tap(light);
			Assert.Equal(lost == 3, game.Over);
			Assert.Equal(3 - lost, game.Hearts);
			Assert.Contains(game.Screen, i => i.Name == "buttonWrong(Clone)" && i.X == light.X);
			Assert.Equal(lost == 3 ? null : "3", game.Score);
		}
	}

	[Fact]
	public void ALightTapInTheFirstSecondOfPlayIsIgnored() {
		using Game game = new Game().ToStage();
		game.StartPlay();
		// A light tap in the first second still reports 3 hearts.
		Assert.Contains("Corazones 3", game.Tap(game.Light()));
		Assert.Equal(3, game.Hearts);
		Assert.Null(game.Find("buttonWrong(Clone)"));
	}

	[Fact]
	public void J8_MissedDarkTilesCostHeartsAndTheLastIsShiftedIntoView() {
		using Game game = new Game().ToStage();
		game.StartPlay();
		while (game.Hearts == 3) game.Do("wait 0.05");
		Assert.Equal(2, game.Hearts);
		Assert.NotNull(game.Find("buttonWrong(Clone)"));
		game.LoseByMisses();
		// 0.4 s after game over the camera is back at X 0, with the last missed dark tile at about
		// Y 325.
		game.Do("wait 0.4");
		Assert.Equal(0, game.Hearts);
		Assert.Equal(0, game.CameraX);
		Assert.Contains(game.Dark(), i => Math.Abs(i.Y - 325) < 5);
	}
}
