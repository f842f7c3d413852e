// Stand-in for the Unity engine's value types and static services that the game's scripts call:
// there are no scenes to load, so a level load records the level's name and ends the running scene,
// and PlayerPrefs keeps its values in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; } = EngineClock.FrameTime;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	// Draws nothing: it keeps the colour and depth that the last drawing used.
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A load is done as soon as it is asked for.
	public class AsyncOperation
	{
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		// A load ends the running scene: its objects are gone, with their coroutines, and the
		// level's scene starts empty.
		public static void LoadLevel(string name)
		{
			foreach (var gameObject in GameObject.scene)
				gameObject.End();
			GameObject.scene.Clear();
			loadedLevelName = name;
			EngineClock.Say("level " + name + " loaded");
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
	}
}
