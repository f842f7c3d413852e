/*
 * Runs each cutscene and subtitle script from a new scene for a set time. It checks the show,
 * hide, animation and load lines at their times, as well as the pause collider, the cameras and
 * the static fade direction and speed. Runs stop just short of a key moment and then go just past
 * it, so each change is seen both before and after.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : SceneTest
{
	// Text1 to Textn, each shown at one time and hidden at the next.
	static void Texts(params float[] times)
	{
		// Each pair of neighbouring times checks one text: Texts(0, 14, 28) checks Text1 from 0 to
		// 14 and Text2 from 14 to 28, and fewer than two times check nothing.
		for (int i = 1; i < times.Length; i++)
		{
			At(times[i - 1], "Text" + i + " shown");
			At(times[i], "Text" + i + " hidden");
		}
	}

	[Fact]
	public void TextIntroShowsFourTextsFadesAndLoadsLevel3()
	{
		Make<TextIntroPlay>();
		// At 60.9 no fade has begun, and Run(6.2) reaches 67.1, just past the load at 67.
		Run(60.9f);
		Assert.Equal(0, FadeInOut.fadeDir);
		Run(6.2f);
		Texts(0, 14, 28, 39, 61);
		Assert.Equal((1, 0.1f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		At(67, "level LoadLevel3 loaded");
	}

	[Fact]
	public void StartLevel6PlaysTheIntroThenHandsOverToThePlayer()
	{
		var start = Make<StartLevel6>("CameraVR", "Pause", "Max", "CamIntro");
		// Until 17.4 the intro keeps the player's cameras off; by 17.6 the fade to black has
		// started, and by 17.8 the cameras are back on and the fade is reversed.
		Run(17.4f);
		At(0, "CameraVR hidden", "Pause hidden");
		Assert.False(start.PlayerCamera.enabled || start.PlayerCameraWeapon.enabled || start.NGUICamera.enabled);
		Assert.Equal(0, FadeInOut.fadeDir);
		Run(0.2f);
		Assert.Equal((1, 0.9f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Run(0.2f);
		At(17.7f, "Max hidden", "CamIntro hidden", "Pause shown", "CameraVR shown", "TargetM1 shown");
		Assert.Equal((-1, 0.5f), (FadeInOut.fadeDir, FadeInOut.fadeSpeed));
		Assert.True(start.PlayerCamera.enabled && start.PlayerCameraWeapon.enabled && start.NGUICamera.enabled);
		Run(2);
		At(19.7f, "Glava shown");
	}

	[Fact]
	public void Level6IntroPlaysTheCameraThenShowsTheEndWhichStartsItself()
	{
		var intro = Make<Level6IntroWIn>();
		// The clock starts scripts only on active objects, so this Start waits until ENDLevel is
		// shown at 13.2.
		var end = intro.ENDLevel.AddComponent<ENDLevel6Z>();
		end.Player = new GameObject("Player");
		end.PlayerNGUI = new GameObject("PlayerNGUI");
		end.SaveBatt = new GameObject("SaveBatt");
		// SaveBatt is hidden first so that its "shown" line can be counted: none before ENDLevel
		// appears and one after it.
		end.SaveBatt.SetActive(false);
		Run(13.1f);
		At(10, "CAmeraAnimationRoot: animation CameraOpen played");
		Assert.Equal(0, Count("SaveBatt shown"));
		Run(1.4f);
		At(13.2f, "ENDLevel shown");
		Assert.Equal(1, Count("SaveBatt shown"));
		Assert.Equal("LoadLevel7", Application.loadedLevelName);
	}

	[Fact]
	public void WinIntroSentAsAMessageRunsToTheEndScreen()
	{
		var intro = Make<WimLevelIntro>("Photo", "Tady", "Alma");
		// SendMessage runs StartIntro as a coroutine when that method returns IEnumerator.
		intro.SendMessage("StartIntro");
		Run(109.1f);
		At(0.5f, "DoorClose shown", "Photo hidden", "PhotoDell shown", "Sinema shown");
		At(2, "StartText shown");
		At(109, "ENDGame shown", "Tady hidden", "Alma hidden");
	}

	[Fact]
	public void Level4SubtitlesRunWithPauseOff()
	{
		var subtitles = Make<IIL4>();
		Run(105.8f);
		At(0, "TextAnimationRoot: animation TextOpen played");
		Assert.False(subtitles.Pause.GetComponent<Collider>().enabled);
		Run(0.2f);
		Texts(1, 6, 19.5f, 29.1f, 42.3f, 52.8f, 66.1f, 78.4f, 94.9f, 105.9f);
		At(105.9f, "TextAnimationRoot: animation TextClose played");
		Assert.True(subtitles.Pause.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void Level6SubtitlesSwapTheCharacters()
	{
		var subtitles = Make<IIL6>("Max1", "Alma1");
		Run(59.1f);
		Assert.False(subtitles.Pause.GetComponent<Collider>().enabled);
		Run(0.2f);
		// Text5 is checked separately because it stays up across the swap of the characters, until
		// 43.5.
		Texts(1, 9, 17, 24, 37.5f);
		At(37.5f, "Text5 shown");
		At(39.5f, "Max1 hidden", "Smert shown", "Max2 shown");
		At(43.5f, "Text5 hidden", "Alma1 hidden");
		At(44, "Alma2 shown");
		At(44.2f, "Text6 shown");
		At(59.2f, "Text6 hidden", "TextAnimationRoot: animation TextClose played");
		Assert.True(subtitles.Pause.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void KeyInfoShowsItsLabelForFiveSeconds()
	{
		Make<KeyInfoL5>();
		Run(5.1f);
		At(0, "TextAnimationRoot: animation TextOpen played", "TextLebel1 shown");
		At(5, "TextLebel1 hidden", "TextAnimationRoot: animation TextClose played");
	}

	[Fact]
	public void LampsGoOffInTurn()
	{
		Make<LampL5>("L1ON", "L2ON");
		Run(2.1f);
		At(0.5f, "L1ON hidden", "L1OFF shown");
		At(2, "L2ON hidden", "L2OFF shown");
	}

	[Fact]
	public void DeadPauseShowsTheCaptionAndTouch()
	{
		Make<PauseDeadL>();
		Run(2.7f);
		At(2.6f, "Nadpis shown", "Touch shown");
	}

	[Fact]
	public void AlmaWelcomeAnimatesElisThenRemovesBothOnce()
	{
		var welcome = Make<AlmaWelkL5>("Elis");
		var animator = welcome.Elis.GetComponent<Animator>();
		animator.enabled = false;
		Run(2.9f);
		// A destroyed object tests false, so at 2.9 Elis still exists and its animator is on.
		Assert.True(animator.enabled && welcome.Elis);
		Run(5);
		At(3, "Elis destroyed", "AlmaWelkL5 destroyed");
		// The two destroyed lines are the only lines in eight seconds, so the removal happens
		// once.
		Assert.Equal(2, EngineClock.Lines.Count);
	}
}
