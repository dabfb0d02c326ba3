/*
 * Runs each scenario against a freshly built scene and checks the lines it prints. The constructor
 * sends Console output to a StringWriter and rebuilds the scene. Run empties that buffer, passes
 * each command line to Program.Handle and splits what was printed into lines, which Starting
 * filters by prefix.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	private readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		Console.SetOut(output);
		Program.BuildScene();
	}

	private string[] Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
		{
			Program.Handle(line);
		}
		return output.ToString().Split(Environment.NewLine);
	}

	private static string[] Starting(string prefix, string[] lines)
	{
		return lines.Where(line => line.StartsWith(prefix)).ToArray();
	}

	private static Renderer RendererOf(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>();
	}

	private static SlidesGUI Slides()
	{
		return GameObject.Find("Slides").GetComponent<SlidesGUI>();
	}

	[Fact]
	public void SwitchScenesLoadsTheSceneOfCodesOneToSevenOnly()
	{
		// Codes 0 and 8 load nothing, so nine commands give seven loads, from code 1 (mainMenu) to
		// code 7 (TechSpecs).
		string[] lines = Run("send Menu SwitchScenes 0", "send Menu SwitchScenes 1", "send Menu SwitchScenes 2", "send Menu SwitchScenes 3", "send Menu SwitchScenes 4", "send Menu SwitchScenes 5", "send Menu SwitchScenes 6", "send Menu SwitchScenes 7", "send Menu SwitchScenes 8");
		Assert.Equal(new[] { "LoadLevel mainMenu", "LoadLevel ForwardLookingRadar", "LoadLevel TabletopAR", "LoadLevel OnBodyAR", "LoadLevel ThreeSixty", "LoadLevel OnBodyPicture", "LoadLevel TechSpecs" }, Starting("LoadLevel", lines));
	}

	[Fact]
	public void ClickOnSceneLoadButtonLoadsItsScene()
	{
		// (200, 130) lies in SpecsButton's bounds, which run from x 100 to 300 and from y 100 to
		// 160.
		Assert.Equal(new[] { "LoadLevel TechSpecs" }, Starting("LoadLevel", Run("click 200 130")));
	}

	[Fact]
	public void MovieManagerPlaysIndexesZeroToNineOnly()
	{
		// Indexes 0 to 10 are sent, and index 10 plays nothing, which leaves ten movies.
		string[] movies = Starting("PlayFullScreenMovie", Run(Enumerable.Range(0, 11).Select(index => "send Movies PlayMovie " + index).ToArray()));
		Assert.Equal(10, movies.Length);
		Assert.All(movies, movie => Assert.EndsWith(".mp4 CancelOnInput", movie));
		Assert.Contains("Collision_Avoidance_Cars.mp4", movies[0]);
		Assert.Contains("Forward_Looking.mp4", movies[9]);
	}

	[Fact]
	public void MoviePlayerPlaysItsOwnMovie()
	{
		Assert.Equal(new[] { "PlayFullScreenMovie movies/Intro.mp4 CancelOnInput" }, Starting("PlayFullScreenMovie", Run("send Clip PlayMovie")));
	}

	[Fact]
	public void ShowRadarZeroHidesTheRendererAndOneLeavesItShown()
	{
		Run("send RadarButton ShowRadar 1");
		Assert.True(RendererOf("RadarButton").enabled);
		Assert.Contains("RadarButton hidden", Run("send RadarButton ShowRadar 0"));
		Assert.False(RendererOf("RadarButton").enabled);
	}

	[Fact]
	public void FlrClickFlipsEachFoundRadarOnItsOwn()
	{
		// Radar 2 starts hidden, and radar 3's object leaves the scene while its renderer is kept,
		// so each radar's flip can be checked on its own.
		RendererOf("flr_radar_2").enabled = false;
		Renderer missing = RendererOf("flr_radar_3");
		GameObject.sceneObjects.Remove(missing.gameObject);
		// y 500 lies outside FLR's bounds (y 100 to 300), so no radar changes.
		Run("click 500 500");
		Assert.True(RendererOf("flr_radar_1").enabled);
		// (500, 200) hits FLR: radar 1 goes hidden, radar 2 is shown, and the removed radar 3
		// keeps its starting shown state.
		Run("click 500 200");
		Assert.False(RendererOf("flr_radar_1").enabled);
		Assert.True(RendererOf("flr_radar_2").enabled);
		Assert.True(missing.enabled);
	}

	[Fact]
	public void SrrClickFlipsItsRadarAndSkipsAMissingOne()
	{
		Assert.Contains("srr_radar_1 hidden", Run("click 800 200"));
		GameObject.sceneObjects.Remove(GameObject.Find("srr_radar_1"));
		// With srr_radar_1 gone, the click still prints an activating line.
		Assert.Contains("activating ", Run("click 800 200"));
	}

	[Fact]
	public void FrameDrawsFifteenSlidesAndTheMenuButtonLoadsSceneOne()
	{
		string[] lines = Run("frame");
		Assert.Equal(15, Starting("DrawTexture slide", lines).Length);
		Assert.Single(Starting("Button Return to Main Menu", lines));
		Assert.Empty(Starting("LoadLevel", lines));
		// The raycast at (50, 730) hits no collider, and GUI.Button flips y to 768 - 730 = 38
		// before testing the button's rect.
		Assert.Equal(new[] { "LoadLevel 1" }, Starting("LoadLevel", Run("click 50 730")));
	}

	[Fact]
	public void SwipeMovesTheStripOncePerFrameDrawingOnlyInOnGUIAndRecordsStartAndEnd()
	{
		// A 60-pixel x delta over 0.02 s gives moveX 20 and moves slide 1 from 10 to 30, while the
		// same frame still draws all 15 slides.
		Assert.Equal(15, Starting("DrawTexture slide", Run("touch 300 300 60 0 0.02")).Length);
		Assert.Equal(20, Slides().moveX);
		Assert.Equal(30, Slides().rect_Slide1.x);
		Assert.Equal(new Vector2(300, 300), Slides().swipeStart);
		// A zero delta keeps moveX at 20 and leaves the swipe marked active.
		Run("touch 300 300 0 0 0.02");
		Assert.Equal(20, Slides().moveX);
		Assert.True(Slides().swipeWasActive);
		Assert.Contains("Swipe Complete", Run("touch 340 300 5 0 0.02"));
		Assert.Equal(new Vector2(340, 300), Slides().swipeEnd);
		// A delta of -60 brings moveX back to 0.
		Run("touch 200 300 -60 0 0.02");
		Assert.Equal(0, Slides().moveX);
	}

	[Fact]
	public void FrameLabelsTheSwipeStartAndEndOnlyOnceRecorded()
	{
		Assert.Empty(Starting("Label", Run("frame")));
		string[] lines = Run("touch 300 300 60 0 0.02", "touch 340 300 5 0 0.02", "frame");
		// The label's y is Screen.height - 300 = 468, which is the touch y flipped into GUI
		// coordinates.
		Assert.Contains("Label Start (300, " + (Screen.height - 300) + ", 140, 40)", lines);
		Assert.Contains("Label End (340, " + (Screen.height - 300) + ", 140, 40)", lines);
	}
}
