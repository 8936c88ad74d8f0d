/*
 * Tests that run GlobalScript and ZalrivioMotorMultilenguaje inside the test process on
 * UnityEngine objects, checking the best-time rules and how the language text is loaded.
 */
using System;
using System.IO;
using Xunit;

/// <summary>Rules that no run of the shipped game reaches: run in this process, on the engine's stand-in.</summary>
public class RecordTests {
	[Fact]
	public void TheBestTimeOnlyGoesDownAndNeverToZeroOrLess() {
		// GAME_PREFS points to a new empty temp file, so no saved values carry over from another
		// test.
		Environment.SetEnvironmentVariable("GAME_PREFS", Path.GetTempFileName());
		GlobalScript global = new UnityEngine.GameObject("GlobalScript").AddComponent<GlobalScript>();
		Assert.Equal(60, global.getBestTime());
		global.setTimer(45);
		// 50 is above the best of 45, so it is ignored.
		global.setTimer(50);
		Assert.Equal(45, global.getBestTime());
		// Zero and a negative value are both rejected, so the best stays 45.
		global.setTimer(0);
		global.setBestTime(-3);
		Assert.Equal(45, global.getBestTime());
	}

	[Fact]
	public void WithoutEnglishTextTheLanguageManagerQuits() {
		// The component is added with no English text, which must set the engine's quitting flag.
		new UnityEngine.GameObject("Idiomas").AddComponent<ZalrivioMotorMultilenguaje>();
		Assert.True(UnityEngine.Engine.quitting);
	}

	[Fact]
	public void TextWithWindowsLineEndsGivesEachLabelItsLine() {
		Environment.SetEnvironmentVariable("GAME_PREFS", Path.GetTempFileName());
		var idiomas = new UnityEngine.GameObject("Idiomas");
		// The object is kept inactive so that the component's startup runs only after English is
		// set, on SetActive(true).
		idiomas.SetActive(false);
		idiomas.AddComponent<ZalrivioMotorMultilenguaje>().English = new UnityEngine.TextAsset("Play\r\nBest score\r\n");
		idiomas.SetActive(true);
		Assert.Equal("Play", UnityEngine.PlayerPrefs.GetString("Linea1"));
		Assert.Equal("Best score", UnityEngine.PlayerPrefs.GetString("Linea2"));
	}
}
