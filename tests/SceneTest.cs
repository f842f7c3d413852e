using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene and the fade are static: each test starts them anew, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		EngineClock.Reset();
		FadeInOut.fadeDir = 0;
		FadeInOut.fadeSpeed = 0;
	}

	// The script on an object of its own, with each empty object or component field given an
	// object named after the field that holds the parts the scripts ask for, hidden unless named
	// in shown, and each clip named after its field and one second long.
	protected static T Make<T>(params string[] shown) where T : MonoBehaviour, new()
	{
		var script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
			if (field.FieldType == typeof(GameObject) || field.FieldType.IsSubclassOf(typeof(Component)))
			{
				var part = new GameObject(field.Name);
				foreach (var type in new[] { typeof(Collider), typeof(Camera), typeof(Animation), typeof(Animator), typeof(AudioSource), field.FieldType })
					if (type != typeof(GameObject) && part.GetComponent(type) == null)
						part.AddComponent(type);
				part.SetActive(shown.Contains(field.Name));
				field.SetValue(script, field.FieldType == typeof(GameObject) ? part : part.GetComponent(field.FieldType));
			}
			else if (field.FieldType == typeof(AnimationClip))
				field.SetValue(script, new AnimationClip { name = field.Name, length = 1 });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
		EngineClock.Lines.Clear();
		return script;
	}

	protected static void Run(float seconds) => EngineClock.Run(seconds);

	// Each effect was seen or heard at that time.
	protected static void At(float time, params string[] effects)
	{
		foreach (var effect in effects)
			Assert.Contains(FormattableString.Invariant($"{time:0.00} {effect}"), EngineClock.Lines);
	}

	protected static int Count(string effect) => EngineClock.Lines.Count(l => l.EndsWith(" " + effect));
}
