// Stand-in for the Unity engine's built-in components and assets that the game's scripts use: no
// rendering, physics or audio, only their state and a line of EngineClock for what a player would
// see or hear.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class OcclusionPortal : Component
	{
		public bool open;
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
		}
	}

	// Plays one clip at a time: it is playing while the clip's length runs.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		float end;

		public bool isPlaying => Time.time < end;

		public bool Play() => Play(clip);

		public bool Play(string animation) => clip && clip.name == animation && Play(clip);

		bool Play(AnimationClip played)
		{
			if (!played)
				return false;
			end = Time.time + played.length;
			EngineClock.Say(name + ": animation " + played.name + " played");
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

		public void PlayOneShot(AudioClip clip, float volumeScale) =>
			EngineClock.Say(FormattableString.Invariant($"{name}: sound {clip?.name} played at volume {volumeScale}"));

		public void Stop() => EngineClock.Say(name + ": sound stopped");

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
			EngineClock.Say(FormattableString.Invariant($"sound {clip?.name} played at {position} at volume {volume}"));
	}
}
