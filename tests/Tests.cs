/*
 * Checks the Fishing scene by building it on an 800 by 600 screen with Program.Build, running it
 * with Program.Run, and matching the text each frame recorded; When turns a line prefix into the
 * times of the frames that showed it.
 */
using System.Linq;
using Xunit;

public class Tests
{
	static (float t, string[] shown)[] Run(float? clockTime = null) => Program.Run(Program.Build(800, 600, clockTime)).ToArray();

	/// <summary>
	/// This matches by prefix, so "ImgGo" also finds lines for every position and size of that
	/// image.
	/// </summary>
	static float[] When(string shown, (float t, string[] shown)[] frames) =>
		frames.Where(f => f.shown.Any(s => s.StartsWith(shown))).Select(f => f.t).ToArray();

	[Fact]
	public void MusicPlaysAtTheStart() => Assert.Contains("Music plays FishingMusic", Run()[0].shown);

	[Fact]
	public void CountdownSoundsAndImages()
	{
		var frames = Run();
		Assert.Equal(new[] { 1f, 2, 3, 4, 5 }, When("Fishing plays CDAudio", frames));
		var images = "Five Four Three Two One".Split();
		for (int i = 0; i < 5; i++)
			Assert.Equal(Enumerable.Range(30 * i + 30, 30).Select(n => n / 30f), When($"Img{images[i]} at 200 100 400 400", frames));
		Assert.Equal(new[] { 6f }, When("Fishing plays CDGo", frames));
		var go = When("ImgGo", frames);
		// The last Go frame plus one frame gives the end, 7.1 s; 6 s to 7.1 s at 30 frames a
		// second is 33 frames.
		Assert.Equal((6f, 7.1f, 33), (go[0], go[^1] + 1 / 30f, go.Length));
	}

	[Fact]
	public void GoPulsesBetweenHalfAndFullHeight()
	{
		// Skip(2) drops the image name and "at", leaving x, y, width and height.
		var go = Run().SelectMany(f => f.shown).Where(s => s.StartsWith("ImgGo")).Select(s => s.Split(' ').Skip(2).Select(float.Parse).ToArray()).ToArray();
		Assert.All(go, r =>
		{
			// Square and centred on the 800 by 600 screen; for a width of 300, x is 250 and y is
			// 150.
			Assert.Equal((400 - r[2] / 2, 300 - r[2] / 2, r[2]), (r[0], r[1], r[3]));
			Assert.InRange(r[2], 300, 600);
		});
		var steps = go.Zip(go.Skip(1), (a, b) => b[2] - a[2]).ToArray();
		// About 26.67 per frame of 1/30 s is 800 per second, in both directions.
		Assert.Contains(steps, d => d > 26.66f && d < 26.67f);
		Assert.Contains(steps, d => d < -26.66f && d > -26.67f);
		Assert.Equal(300, go.Min(r => r[2]));
	}

	[Fact]
	public void ClockRunsDownFromTheGoImageEndAndStopsAtZero()
	{
		var frames = Run(2);
		string Label(float t) => frames.First(f => f.t >= t).shown.Single(s => s.StartsWith("label"));
		Assert.Equal("label 2 size 40 MiddleCenter at 350 10 100 40", Label(7.1f));
		Assert.StartsWith("label 1 ", Label(7.7f));
		Assert.StartsWith("label 0 ", Label(8.7f));
		// The clock set to 2 starts at 7.1 s, so it reaches zero near 9.1 s.
		Assert.InRange(frames[^1].t, 9.1f, 9.14f);
	}
}
