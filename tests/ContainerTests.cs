/*
 * Tests the container script through its printed lines and its fields. Each test builds a
 * container with an audio source and a two-second "Take 001" clip, and runs the clock so that
 * Start finds the tagged player and the lock's tool. It then calls Activate, FailActivate,
 * CheckRequiredTool or AnimateContainer directly and checks the lines, the controls' colliders and
 * the lock fields. A lock is a plain object carrying one lock component, used either as the prefab
 * the container copies or as the lock whose tool index is set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ContainerTests : SceneTest
{
	readonly GameObject player;

	public ContainerTests()
	{
		player = new GameObject("Player") { tag = "Player" };
		// A spawned lock copy is expected at exactly this position.
		player.transform.position = new Vector3(1, 2, 3);
	}

	LHcontainer Container()
	{
		var container = Make<LHcontainer>();
		container.lockobj = null;
		container.gameObject.AddComponent<AudioSource>();
		// The two-second length decides when the clip stops playing: played at 0.1, it plays until
		// 2.1.
		container.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "Take 001", length = 2 };
		return container;
	}

	/// <summary>
	/// True only when all five controls' colliders and the player camera are enabled, the state the
	/// container is expected to give back.
	/// </summary>
	static bool ControlsOn(LHcontainer c) =>
		new[] { c.NGUIPause, c.NGUIRun, c.NGUIForvard, c.NGUITouch, c.CameraNGUI }.All(o => o.GetComponent<Collider>().enabled)
		&& c.PlayerCamera.enabled;

	/// <summary>
	/// The four lock classes share no base type and each declares its own requiredTool, so the
	/// field is looked up by name on T and set through reflection.
	/// </summary>
	static GameObject Lock<T>(string requiredTool) where T : MonoBehaviour, new()
	{
		var lockobj = new GameObject("Lock");
		typeof(T).GetField("requiredTool").SetValue(lockobj.AddComponent<T>(), requiredTool);
		return lockobj;
	}

	[Fact]
	public void StartFindsTheActivePlayerAndTheLocksTool()
	{
		// FindWithTag skips inactive objects, so hiding the first player leaves Player2 as the
		// only match.
		player.SetActive(false);
		var active = new GameObject("Player2") { tag = "Player" };
		var container = Container();
		container.lockobj = Lock<LHsafeLock>("stethoscope").transform;
		Run(0.1f);
		Assert.Same(active, container.activator);
		Assert.Equal("stethoscope", container.requiredTool);
	}

	[Fact]
	public void UnlockedActivateSendsEachFunctionByName()
	{
		var container = Container();
		container.locked = false;
		var door = Make<DoorOpenToo>();
		// The null receiver and the empty function name are expected to do nothing: the door plays
		// once, and SendMessage never prints its "has no receiver" line.
		container.activateFunctions = new[]
		{
			new ActivateFunctions { reciever = door.transform, functionName = "opendoor" },
			new ActivateFunctions { reciever = container.transform, functionName = "AnimateContainer" },
			new ActivateFunctions { reciever = null, functionName = "opendoor" },
			new ActivateFunctions { reciever = door.transform, functionName = "" },
		};
		Run(0.1f);
		container.Activate();
		At(0.1f, "DoorAnimationRoot: animation DoorOpen played", "LHcontainer: animation Take 001 played");
		Assert.Equal(1, Count("DoorAnimationRoot: animation DoorOpen played"));
		Assert.DoesNotContain(EngineClock.Lines, l => l.Contains("has no receiver"));
		Assert.True(ControlsOn(container));
	}

	[Fact]
	public void LockedActivateWithoutALockPlaysTheLockedSoundAndGivesBackTheControls()
	{
		var container = Container();
		Run(0.1f);
		// With lockobj null, as Container leaves it, Activate is expected to play the locked sound
		// and keep the controls on.
		container.Activate();
		Assert.True(ControlsOn(container));
		At(0.1f, "LHcontainer: sound soundLocked played at volume 1");
	}

	[Fact]
	public void LockedActivateWithALockSpawnsOneCopyAtThePlayerAndHidesThePlayer()
	{
		var container = Container();
		container.index = 4;
		var prefab = Lock<LHlock>("pick");
		container.lockobj = prefab.transform;
		Run(0.1f);
		// requiredToolIndex is static on LHlock, so it is reset to -1 to show that Activate itself
		// writes the container's index 4 into it.
		LHlock.requiredToolIndex = -1;
		container.Activate();
		// Instantiate copies the prefab with its components, so the copy is the one LHlock that is
		// not on the prefab.
		var copy = Object.FindObjectsOfType<LHlock>().Single(l => l.gameObject != prefab);
		Assert.Same(container.transform, copy.lockParent);
		Assert.Same(player, copy.activator);
		Assert.Equal(new Vector3(1, 2, 3), copy.transform.position);
		At(0.1f, "Player hidden");
		Assert.Equal(4, LHlock.requiredToolIndex);
		Assert.False(container.PlayerCamera.enabled || container.NGUITouch.GetComponent<Collider>().enabled);
		// FindObjectsOfType counts only live, active objects, so a total of two here means the
		// prefab plus one copy.
		container.Activate();
		Assert.Equal(2, Object.FindObjectsOfType<LHlock>().Length);
	}

	[Fact]
	public void CheckRequiredToolFailsOnlyWhenAToolIsNeededWithoutALock()
	{
		var container = Container();
		Run(0.1f);
		Assert.True(container.CheckRequiredTool());
		container.requiredTool = "pick";
		Assert.False(container.CheckRequiredTool());
		var safe = Lock<LHsafeLock>("pick").GetComponent<LHsafeLock>();
		container.lockobj = safe.transform;
		container.index = 2;
		// LHsafeLock's requiredToolIndex is an instance field: index 2 lands on it, while the
		// static LHlock field keeps -1.
		LHlock.requiredToolIndex = -1;
		Assert.True(container.CheckRequiredTool());
		Assert.Equal(2, safe.requiredToolIndex);
		Assert.Equal(-1, LHlock.requiredToolIndex);
	}

	[Fact]
	public void FailActivateSendsEachFailFunction()
	{
		var container = Container();
		var door = Make<DoorOpenTooStopAvto>();
		container.failFunctions = new[]
		{
			new FailFunctions { reciever = door.transform, functionName = "opendoor" },
			new FailFunctions { reciever = null, functionName = "opendoor" },
		};
		// No Run has happened, so this call comes at time 0, before Start.
		container.FailActivate();
		At(0, "DoorAnimationRoot: animation DoorOpen played");
		Assert.Equal(1, Count("DoorAnimationRoot: animation DoorOpen played"));
	}

	[Fact]
	public void AnimateContainerGivesBackTheControlsAndDoesNotRestartAPlayingAnimation()
	{
		var container = Container();
		Run(0.1f);
		container.PlayerCamera.enabled = false;
		container.NGUIRun.GetComponent<Collider>().enabled = false;
		container.AnimateContainer();
		Assert.True(ControlsOn(container));
		At(0.1f, "LHcontainer: animation Take 001 played", "LHcontainer: sound soundActivate played at volume 1");
		// Run(1.9) reaches 2.0, before the clip ends at 2.1, so the clip and the sound do not play
		// again.
		Run(1.9f);
		container.AnimateContainer();
		Assert.Equal(1, Count("LHcontainer: animation Take 001 played"));
		Assert.Equal(1, Count("LHcontainer: sound soundActivate played at volume 1"));
		// At 2.2 the clip has ended, so this call plays both again.
		Run(0.2f);
		container.AnimateContainer();
		At(2.2f, "LHcontainer: animation Take 001 played", "LHcontainer: sound soundActivate played at volume 1");
	}
}
