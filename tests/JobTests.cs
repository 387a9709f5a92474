using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of shared/JOBS.md, through the scripts on the engine stand-in, as a level joins them.</summary>
public class JobTests
{
	public JobTests()
	{
		Engine.Unload();
		Engine.screen.Clear();
		Engine.log.Clear();
		Engine.played.Clear();
		Engine.scene = null;
		Time.timeScale = 1;
		Screen.width = 2048;
		Screen.height = 1536;
	}

	static T Put<T>(string tag = "Untagged") where T : Component, new() => new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();

	[Fact]
	public void SpeedBadgeIsDrawnScaledToTheScreen()
	{
		Put<speeed>().speed = new Texture { name = "speed" };
		Engine.Frame(0.1f);
		Assert.Equal(new[] { ("speed", new Rect(60, 40, 404, 134)) }, Engine.screen);
	}
}
