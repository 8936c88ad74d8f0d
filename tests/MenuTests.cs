/*
 * Tests for the splash and menu: launch and game counters in the prefs file, label text chosen
 * from the LANG variable, the saved best on the menu, the loading slide into the stage, and the
 * single GlobalScript object that persists across scenes. Each test starts a fresh process with
 * its own prefs text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MenuTests {
	[Fact]
	public void J1_TheSplashCountsLaunchesResetsTheGameCountSavesAndOpensTheMenu() {
		// Preset game count 5 with no session key: the splash must write session 1 and reset the
		// game count to 0.
		using (Game game = new Game("i\tNumeroPartida\t5\n")) {
			game.Do("wait 0.05");
			Assert.Equal("Menu", game.Scene);
			Assert.Contains("i\tNumeroSesion\t1", game.Prefs);
			Assert.Contains("i\tNumeroPartida\t0", game.Prefs);
		}
		// An existing session count of 1 goes up to 2.
		using (Game game = new Game("i\tNumeroSesion\t1\n")) {
			game.Do("wait 0.05");
			Assert.Contains("i\tNumeroSesion\t2", game.Prefs);
		}
	}

	/// <summary>
	/// French has no lines of its own, so it must fall back to English.
	/// </summary>
	[Theory]
	[InlineData("en_US.UTF-8", "Play", "Best score", "Exit")]
	[InlineData("es_ES.UTF-8", "Jugar", "Mejor puntuación", "Salir")]
	[InlineData("fr_FR.UTF-8", "Play", "Best score", "Exit")]
	public void J2_LabelsShowTheLinesOfTheMachinesLanguageOrOfEnglish(string lang, string play, string best, string exit) {
		using Game game = new Game(lang: lang);
		game.Do("wait 0.1");
		Assert.Equal(play, game.Find("PlayLabel").Text);
		Assert.Equal(best, game.Find("BestLabel").Text);
		// End waits for the process to exit, so prefs written on exit can be read; Linea5 holds
		// the Exit label.
		game.End();
		Assert.Contains("s\tLinea5\t" + exit + "\n", game.Prefs);
	}

	[Fact]
	public void J3_TheMenuShowsTheSavedBestAndBackQuits() {
		using Game game = new Game("f\tHighScoreArcade\t42\n");
		game.Do("wait 0.1");
		Assert.Equal("42", game.Find("TextoScore1").Text);
		// Escape on the menu quits, so the output has no show header and Do throws.
		Assert.Throws<InvalidOperationException>(() => game.Do("key Escape"));
	}

	[Fact]
	public void J4_PlayShowsTheLoadingSlidesTheCameraThenLoadsTheStage() {
		using Game game = new Game();
		// Half a second after Play the scene is still Menu, the camera is mid-slide and no loading
		// label exists yet.
		game.Do("wait 0.1", "tap 300 400", "wait 0.5");
		Assert.Equal("Menu", game.Scene);
		Assert.InRange(game.CameraX, -5.9, -0.1);
		Assert.Null(game.Find("LoadingLabel"));
		var progress = new List<string>();
		float cameraX = 0;
		// The loop polls every 0.02 s until the scene changes, keeping the last menu camera X and
		// each progress text.
		while (game.Scene == "Menu") {
			cameraX = game.CameraX;
			// A loading label may be absent on a frame; when present it must read Loading.
			Assert.Equal("Loading", game.Find("LoadingLabel")?.Text ?? "Loading");
			progress.Add(game.Find("ProgressText")?.Text);
			game.Do("wait 0.02");
		}
		Assert.Equal(-6, cameraX, 0.01);
		// Frames without progress are dropped, and the rest must show only 0 % and then 30 %.
		Assert.Equal(new[] { "0 %", "30 %" }, progress.Where(p => p != null).Distinct());
		Assert.Equal("MainStage", game.Scene);
	}

	[Fact]
	public void J11_OneGlobalScriptIsKeptFromSceneToSceneWithTheRecords() {
		using Game game = new Game();
		game.Do("wait 0.1");
		Assert.Single(game.Screen, i => i.Name == "GlobalScript");
		game.ToStage();
		Assert.Single(game.Screen, i => i.Name == "GlobalScript");
		game.StartPlay();
		game.Do("wait 1.1");
		// After the first second of play, three light taps cost all three hearts and end the game.
		for (int lost = 0; lost < 3; lost++) game.Tap(game.Light());
		game.Do("wait 2");
		game.Tap(game.Find("Exit"));
		game.Do("wait 0.6");
		Assert.Single(game.Screen, i => i.Name == "GlobalScript");
		game.End();
		Assert.DoesNotContain("Multiple instances", game.Log.ToString());
		Assert.Contains("f\tHighScoreArcade\t1\n", game.Prefs);
		// BestTime stays 60, the same value getBestTime returns with empty prefs in RecordTests.
		Assert.Contains("f\tBestTime\t60\n", game.Prefs);
	}
}
