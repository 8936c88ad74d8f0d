/*
 * xUnit tests that run the whole game through the Game helper: each launches a process, goes to
 * the stage, starts play with the start tile and then lets dark tiles pass through LoseByMisses
 * until game over. The checks cover what the game-over screen shows, what is written to the prefs
 * file (tab-separated key lines), the Retry, Exit and Escape paths, and how often the interstitial
 * appears.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GameEndTests {
	[Fact]
	public void J9_TheGameOverScreenShowsScoreAndBestSavesABeatenRecordAndStopsTheTiles() {
		using Game game = new Game("f\tHighScoreArcade\t0\n").ToStage();
		game.StartPlay();
		string output = game.LoseByMisses();
		// The start tap alone scores 1, because every dark tile is left to pass, so both log
		// events report one tile, and the game count is 1 in a fresh launch.
		Assert.Contains("LogEvent NumeroDePartida 1 FichasConseguidas 1", output);
		Assert.Contains("LogEvent FichasConseguidas 1 FichasConseguidas 1", output);
		// After game over, tapping a dark tile must not print any line with the hearts count.
		Assert.DoesNotContain("Corazones", game.Tap(game.Dark().First()));
		// The two-second wait lets the game-over screen settle, with the camera at X 6.
		game.Do("wait 2");
		Assert.Equal(6, game.CameraX);
		Assert.Equal("1", game.Find("TextUI(Clone)").Text);
		Assert.Equal("Best 1", game.Find("TextUI(Clone)(Clone)").Text);
		Assert.Equal("New record!", game.Find("NewRecord(Clone)").Text);
		// The saved best of 0 is beaten by the final score of 1, so the prefs now hold 1.
		Assert.Contains("f\tHighScoreArcade\t1\n", game.Prefs);
		Assert.Contains("i\tNumeroPartida\t1\n", game.Prefs);
	}

	[Fact]
	public void ATieWithTheBestShowsNoRecordSign() {
		using Game game = new Game("f\tHighScoreArcade\t1\n").ToStage();
		game.StartPlay();
		game.LoseByMisses();
		game.Do("wait 2");
		Assert.Equal("Best 1", game.Find("TextUI(Clone)(Clone)").Text);
		Assert.Null(game.Find("NewRecord(Clone)"));
	}

	[Fact]
	public void J10_RetryStartsAFreshStageAndExitAndBackGoToTheMenu() {
		using Game game = new Game().ToStage();
		game.StartPlay();
		game.LoseByMisses();
		game.Do("wait 2");
		Assert.Equal("Retry", game.Find("Retry").Text);
		// Tap returns only the output up to its own show, so the 1.1 s wait is appended to catch
		// the new stage's LEVEL 1 log.
		string output = game.Tap(game.Find("Retry")) + game.Do("wait 1.1");
		Assert.Contains("LogScreen LEVEL 1", output);
		Assert.Equal(0, game.CameraX);
		Assert.Equal("0", game.Score);
		Assert.Equal(3, game.Hearts);
		Assert.NotNull(game.Find("TileStart(Clone)"));

		game.StartPlay();
		game.LoseByMisses();
		game.Do("wait 2");
		game.Tap(game.Find("Exit"));
		game.Do("wait 0.6");
		Assert.Equal("Menu", game.Scene);
		// The menu shows the best of 1 set by the earlier games of this launch.
		Assert.Equal("1", game.Find("TextoScore1").Text);

		// ToStage also works from the menu, since it only waits and taps the play point.
		game.ToStage().StartPlay();
		game.LoseByMisses();
		game.Do("key Escape", "wait 0.1");
		Assert.Equal("Menu", game.Scene);
	}

	[Fact]
	public void TheInterstitialComesOnlyFromTheThirdGameOfALaunchAboutOneTimeInThree() {
		var early = new List<bool>();
		var later = new List<bool>();
		for (int launch = 0; launch < 6; launch++) {
			using Game game = new Game().ToStage();
			for (int games = 1; games <= 12; games++) {
				game.StartPlay();
				game.LoseByMisses();
				(games <= 2 ? early : later).Add(game.Do("wait 2").Contains("AdmobVNTIS_Interstitial.showInterstitial"));
				game.Tap(game.Find("Retry"));
				game.Do("wait 1.1");
			}
			Assert.Contains("i\tNumeroPartida\t12\n", game.Prefs);
		}
		Assert.DoesNotContain(true, early);
		// Six launches of ten later games give 60 chances, so one in three comes to about 20, and
		// the range 8 to 35 allows for chance.
		Assert.InRange(later.Count(ad => ad), 8, 35);
	}
}
