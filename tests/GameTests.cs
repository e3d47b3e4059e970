/*
 * Runs the whole player through Program.Main on scripted console input, then checks the printed
 * reports, sounds and ad lines and the thrown copies left in the world. Console, GameObject.all
 * and Time.timeScale are static and shared, so the tests run one at a time; xUnit builds a new
 * instance per test, so each gets its own temporary data folder.
 */
using System;
using System.IO;
using System.Linq;
using SkiaSharp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	public GameTests() { Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName; }

	static string[] Run(string commands) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(commands));
		Console.SetOut(output);
		Program.Main();
		// The trailing newline leaves an empty last element, so the last printed line is at Length
		// - 2.
		return output.ToString().Split('\n');
	}

	static string[] Reports(string[] output) { return output.Where(l => l.StartsWith("paused")).ToArray(); }

	/// <summary>
	/// Counts clones still in the world after Main returns, since nothing clears GameObject.all
	/// until the next load.
	/// </summary>
	static int Thrown() { return GameObject.all.Count(g => g.name.EndsWith("(Clone)")); }

	static string Picture(int width, int height) {
		string path = Path.GetTempFileName();
		File.WriteAllBytes(path, new SKBitmap(width, height).Encode(SKEncodedImageFormat.Png, 100).ToArray());
		return path;
	}

	[Fact]
	public void TapsThrowAlongTheirRayAndThreeStand() {
		string[] output = Run("tap 400 100\ntap 300 50\ntap 500 120\ntap 420 150\n");
		Assert.Equal(4, output.Count(l => l.StartsWith("sound: Throw")));
		Assert.Contains(output, l => l.Contains("(Clone) velocity (0.0, -8.4, 28.8) spin"));
		Assert.Equal(3, Thrown());
	}

	[Fact]
	public void TapsNotWellBelowTheClothThrowNothing() {
		Run("tap 400 400\ntap 400 320\n");
		Assert.Equal(0, Thrown());
	}

	[Theory]
	[InlineData(1f, "frames 30")]
	[InlineData(0.5f, "frames 60")]
	public void FpsShowsRealFramesWhateverTheTimeScale(float timeScale, string commands) {
		Time.timeScale = timeScale;
		try { Assert.Contains("60.00 FPS", Reports(Run(commands)).Last()); }
		finally { Time.timeScale = 1; }
	}

	[Fact]
	public void AdsShowAtStart() {
		string[] output = Run("");
		Assert.Contains("ad: banner shown", output);
		Assert.Contains("ad: interstitial shown", output);
	}

	[Fact]
	public void QuitEndsThePlayer() {
		string[] output = Run("quit\ntap 400 100\n");
		Assert.Equal("sound: MouseClick at 1", output[output.Length - 2]);
		Assert.Equal(0, Thrown());
	}

	[Fact]
	public void PauseSlidesTheMenuAndBlocksTaps() {
		// Reports 0 to 6 follow the start and each command, so 3 is after the tap while paused and
		// 6 after the tap once unpaused; a single clone is expected.
		string[] reports = Reports(Run("pause\nframes 60\ntap 400 100\npause\nframes 60\ntap 400 100\n"));
		Assert.StartsWith("paused: True, menu at (0.0, 0.0, 0.0)", reports[3]);
		Assert.StartsWith("paused: False, menu at (0.0, 10.0, 0.0)", reports[6]);
		Assert.Equal(1, Thrown());
	}

	[Fact]
	public void RestartClearsThrowsAndPause() {
		string[] output = Run("tap 400 100\npause\nrestart\n");
		Assert.StartsWith("paused: False, menu at (0.0, 10.0, 0.0)", Reports(output).Last());
		Assert.Equal(0, Thrown());
		Assert.Equal(3, output.Count(l => l == "ad: interstitial shown"));
	}

	[Fact]
	public void PhotoIsReplacedScaledDownAndKept() {
		string[] reports = Reports(Run("photo\n" + Picture(2000, 1000) + "\n"));
		Assert.EndsWith("photo: none", reports[0]);
		Assert.EndsWith("photo: Cube1.png 1024x512", reports[1]);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "PhotoCube", "Cube1.png")));
		// The first report of this second run comes before any command, so it still shows the
		// photo from the first run; a missing path, an empty line and a restart leave 300x400 in
		// place.
		reports = Reports(Run("photo\n" + Picture(300, 400) + "\nphoto\n/missing.png\nphoto\n\nrestart\n"));
		Assert.EndsWith("photo: Cube1.png 1024x512", reports[0]);
		Assert.All(reports.Skip(1), l => Assert.EndsWith("photo: Cube1.png 300x400", l));
	}
}
