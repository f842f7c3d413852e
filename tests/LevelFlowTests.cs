/*
 * Tests the level loaders and end-of-level scripts by running just short of and just past each
 * expected moment. Before it, no level is loaded and the fade direction is still 0; after it come
 * the load line, the destroyed objects and the static fade values. The class also checks the saved
 * level number and traces FadeInOut's alpha frame by frame.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest
{
	[Theory]
	[InlineData(typeof(DeadLevelE), 2, "Next")]
	[InlineData(typeof(LoadDayDow), 4, "Next")]
	[InlineData(typeof(LoadDeltaTime), 0, "Next")]
	[InlineData(typeof(LoadLevel), 2, "Next")]
	[InlineData(typeof(LoadMainMenuG), 2, "MainMenu")]
	public void LoaderLoadsItsLevelAndFadesOut(Type loaderType, float delay, string level)
	{
		var loader = new GameObject("Loader").AddComponent(loaderType);
		(loaderType.GetField("LoadLevel") ?? loaderType.GetField("pb"))?.SetValue(loader, "Next");
		// For a delay of 0, Run(-0.1) rounds to -5 frames and runs none, so the load is expected
		// at 0, inside Run(0.2).
		Run(delay - 0.1f);
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal(0, FadeInOut.fadeDir);
		Run(0.2f);
		At(delay, "level " + level + " loaded");
		Assert.Equal(1, FadeInOut.fadeDir);
		Assert.Equal(0.5f, FadeInOut.fadeSpeed);
	}

	[Fact]
	public void EndLevel6ShowsTheSaveAndLoadsLevel7()
	{
		var end = Make<ENDLevel6Z>("Player", "PlayerNGUI");
		Run(0.9f);
		At(0, "SaveBatt shown");
		Assert.Equal((1, 0.6f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.True(end.Player && end.PlayerNGUI);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		// A level load ends objects without printing a line, so these "destroyed" lines come from
		// Destroy calls made before the load.
		At(1, "Player destroyed", "PlayerNGUI destroyed", "level LoadLevel7 loaded");
	}

	[Fact]
	public void WinLevelFindsThePlayerAndNGUIAndLoadsLevel6()
	{
		new GameObject("Player") { tag = "Player" };
		new GameObject("NGUI") { tag = "NGUI" };
		new GameObject("Win").AddComponent<WinLevelR2_5>();
		Run(2.9f);
		Assert.Equal((1, 0.5f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.Empty(EngineClock.Lines);
		Run(0.2f);
		At(3, "Player destroyed", "NGUI destroyed", "level LoadLevel6 loaded");
	}

	[Fact]
	public void TheEndStopsTheMusicPlaysTheTouchThenLoads()
	{
		var end = Make<TheEND>("Sound");
		end.Sound.transform.position = new Vector3(4, 5, 6);
		end.LoadLevel = "Credits";
		Run(2.1f);
		At(2, "Sound: sound stopped", "sound touchSound1 played at (4, 5, 6) at volume 1");
		Run(3.3f);
		Assert.True(end.PlayerCamera.enabled);
		Run(0.2f);
		// Run(3.3) reached 5.4 with the camera still on; 5.6 finds it off.
		Assert.False(end.PlayerCamera.enabled);
		Run(5.1f);
		At(10.5f, "level Credits loaded");
		// Three lines in all: the stop, the touch sound and the load.
		Assert.Equal(3, EngineClock.Lines.Count);
	}

	[Fact]
	public void DayDownSavesLevelThree()
	{
		new GameObject("Prefs").AddComponent<DayDownPreff>();
		Run(0.1f);
		// GetInt returns 0 for a missing key, so 3 shows that Start wrote it.
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void FadeMovesAlphaEachFrameWithinZeroAndOneAndDrawsWithIt()
	{
		var fade = new GameObject("Fade").AddComponent<FadeInOut>();
		fade.fadeOutTexture = new Texture2D(1, 1);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		// Each frame adds 1 × 0.5 × 0.02 = 0.01, so 50 frames give 0.5; OnGUI runs after Update,
		// so GUI.color.a holds the same value.
		Run(1);
		Assert.Equal(0.5f, fade.alpha, 3);
		Assert.Equal(fade.alpha, GUI.color.a);
		Run(2);
		Assert.Equal(1f, fade.alpha);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 2;
		// At −1 × 2 × 0.02 = −0.04 a frame, ten frames take alpha from 1 to 0.6, and one more
		// second clamps it at 0.
		Run(0.2f);
		Assert.Equal(0.6f, fade.alpha, 3);
		Run(1);
		Assert.Equal(0f, fade.alpha);
		Assert.Equal(0f, GUI.color.a);
	}
}
