using System;
using System.IO;
using Xunit;

/// <summary>Rules with no caller in a job: run in this process, on the engine's stand-in.</summary>
public class RecordTests {
	[Fact]
	public void TheBestTimeOnlyGoesDownAndNeverToZeroOrLess() {
		Environment.SetEnvironmentVariable("GAME_PREFS", Path.GetTempFileName());
		GlobalScript global = new UnityEngine.GameObject("GlobalScript").AddComponent<GlobalScript>();
		Assert.Equal(60, global.getBestTime());
		global.setTimer(45);
		global.setTimer(50);
		Assert.Equal(45, global.getBestTime());
		global.setTimer(0);
		global.setBestTime(-3);
		Assert.Equal(45, global.getBestTime());
	}

	[Fact]
	public void WithoutEnglishTextTheLanguageManagerQuits() {
		new UnityEngine.GameObject("Idiomas").AddComponent<ZalrivioMotorMultilenguaje>();
		Assert.True(UnityEngine.Engine.quitting);
	}
}
