// The stand-in engine's clock, not a Unity class: it starts an empty scene at time 0 and runs it in
// fixed frames as the engine's player loop would, and it prints one line per effect that a player
// would see or hear, with the time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineClock
	{
		public const float FrameTime = 0.02f;
		public static readonly List<string> Lines = new List<string>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static int frame;

		public static void Reset()
		{
			frame = 0;
			Time.time = 0;
			Time.deltaTime = FrameTime;
			GameObject.scene.Clear();
			coroutines.Clear();
			Lines.Clear();
			PlayerPrefs.values.Clear();
			Application.loadedLevelName = "";
		}

		// Each frame: Start for every script on an active object that has not started, Update,
		// the coroutines whose wait has ended, then OnGUI.
		public static void Run(float seconds)
		{
			for (int last = frame + (int)Math.Round(seconds / FrameTime); frame < last; Time.time = ++frame * FrameTime)
			{
				foreach (var behaviour in Scripts().Where(b => !b.started))
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				foreach (var behaviour in Scripts().Where(b => b.started))
					behaviour.Call("Update");
				foreach (var coroutine in coroutines.ToList())
					if (coroutines.Contains(coroutine) && Time.time >= coroutine.until)
						Step(coroutine);
				foreach (var behaviour in Scripts().Where(b => b.started))
					behaviour.Call("OnGUI");
			}
		}

		// A tap on an object's collider.
		public static void Tap(GameObject target)
		{
			if (target && target.activeSelf && target.GetComponent<Collider>() is Collider collider && collider.enabled)
				target.SendMessage("OnMouseDown");
		}

		public static void Say(string text)
		{
			string line = FormattableString.Invariant($"{Time.time:0.00} {text}");
			Lines.Add(line);
			Console.WriteLine(line);
		}

		static List<MonoBehaviour> Scripts() =>
			Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToList();

		// The body runs up to its first yield at once.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string methodName)
		{
			var coroutine = new Coroutine { owner = owner, body = body, methodName = methodName };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string methodName) =>
			coroutines.RemoveAll(c => c.owner == owner && c.methodName == methodName);

		// A WaitForSeconds ends on the first frame at or after its time; anything else, a finished
		// load among them, on the next frame. A coroutine ends with its destroyed script or object.
		static void Step(Coroutine coroutine)
		{
			if (!coroutine.owner || !coroutine.body.MoveNext() || !coroutine.owner)
			{
				coroutines.Remove(coroutine);
				return;
			}
			float wait = coroutine.body.Current is WaitForSeconds w ? w.seconds : 0;
			coroutine.until = Time.time + Math.Max(wait, FrameTime) - 0.001f;
		}
	}
}
