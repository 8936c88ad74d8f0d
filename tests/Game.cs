using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>One object of a show: its name, screen pixel and text.</summary>
public record Item(string Name, int X, int Y, string Text);

/// <summary>The game started as its users start it, with its own prefs file, driven by typed commands.</summary>
public sealed class Game : IDisposable {
	readonly Process process;
	public readonly string PrefsFile = Path.GetTempFileName();
	public readonly StringBuilder Log = new StringBuilder();
	public string Scene;
	public float Time, CameraX, CameraY, Angle;
	public List<Item> Screen = new List<Item>();
	public bool Over;

	public Game(string prefs = "", string lang = "en_US.UTF-8") {
		File.WriteAllText(PrefsFile, prefs);
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Game.dll")) {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.Environment["GAME_PREFS"] = PrefsFile;
		start.Environment["LANG"] = lang;
		process = Process.Start(start);
	}

	/// <summary>Sends the commands and a show; returns what was printed up to the end of that show.</summary>
	public string Do(params string[] commands) {
		foreach (string command in commands.Append("show")) process.StandardInput.WriteLine(command);
		var output = new StringBuilder();
		Match header = null;
		for (string line; (line = process.StandardOutput.ReadLine()) != null; ) {
			output.AppendLine(line);
			if (header == null) {
				header = Regex.Match(line, @"^(\w+) t=(\S+)(?: camera (\S+),(\S+) angle (\S+))?$");
				if (header.Success) Screen.Clear(); else header = null;
			} else if (line == "") break;
			else {
				Match m = Regex.Match(line, "^(\\S+) (-?\\d+),(-?\\d+)(?: \"(.*)\")?$");
				Screen.Add(new Item(m.Groups[1].Value, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), m.Groups[4].Success ? m.Groups[4].Value : null));
			}
		}
		Log.Append(output);
		Over |= output.ToString().Contains("LogEvent NumeroDePartida");
		if (header == null) throw new InvalidOperationException("the game ended:\n" + output);
		Scene = header.Groups[1].Value;
		float[] n = Enumerable.Range(2, 4).Select(i => header.Groups[i].Success ? float.Parse(header.Groups[i].Value, CultureInfo.InvariantCulture) : 0).ToArray();
		(Time, CameraX, CameraY, Angle) = (n[0], n[1], n[2], n[3]);
		return output.ToString();
	}

	public Item Find(string name) { return Screen.FirstOrDefault(i => i.Name == name); }

	public IEnumerable<Item> Dark() { return Screen.Where(i => i.Name.StartsWith("buttonBlack")); }

	public int Hearts { get { return Screen.Count(i => i.Name.StartsWith("corazon_")); } }

	public string Score { get { return Find("TextoMarcador")?.Text; } }

	/// <summary>A light tile well inside the screen that no wrong marker covers.</summary>
	public Item Light() {
		return Screen.Last(i => i.Name == "buttonWhite(Clone)" && i.Y > 130 && i.Y < 870
			&& !Screen.Any(w => w.Name == "buttonWrong(Clone)" && Math.Abs(w.X - i.X) < 75 && Math.Abs(w.Y - i.Y) < 250));
	}

	public string Tap(params Item[] items) { return Do("tap " + string.Join(" ", items.Select(i => i.X + " " + i.Y))); }

	/// <summary>Launch, a second for the splash, the play button, and the stage loaded with its camera in place.</summary>
	public Game ToStage() {
		Do("wait 1", "tap 300 400", "wait 2");
		return this;
	}

	/// <summary>Taps the start tile: the clock starts with this tap.</summary>
	public float StartPlay() {
		Tap(Find("TileStart(Clone)"));
		return Time;
	}

	/// <summary>Lets every dark tile pass until the game-over screen comes.</summary>
	public string LoseByMisses() {
		var output = new StringBuilder();
		Over = false;
		for (float end = Time + 60; !Over && Time < end; ) output.Append(Do("wait 0.1"));
		return output.ToString();
	}

	/// <summary>Ends the input and returns what the game printed before it stopped.</summary>
	public string End() {
		process.StandardInput.Close();
		string rest = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Log.Append(rest);
		return rest;
	}

	public string Prefs { get { return File.ReadAllText(PrefsFile); } }

	public void Dispose() {
		if (!process.HasExited) process.Kill();
		File.Delete(PrefsFile);
	}
}
