// Plays the host's part: builds one small scene as a level would hold it, taps the container, runs
// the stand-in engine's clock and builds the next level's fade once the level loads; its lines show
// what the scripts did.
using System;
using UnityEngine;

EngineClock.Reset();

var player = new GameObject("Player") { tag = "Player" };
var playerCamera = player.AddComponent<Camera>();
GameObject Control(string name)
{
	var control = new GameObject(name);
	control.AddComponent<Collider>();
	return control;
}

var door = new GameObject("Door").AddComponent<DoorOpenToo>();
door.DoorAnimationRoot = new GameObject("DoorAnimationRoot");
door.DoorAnimationRoot.AddComponent<Animation>();
door.DoorAnimationRoot.AddComponent<AudioSource>();
door.DoorOFFpicap1 = Control("DoorPickup1");
door.DoorOFFpicap2 = Control("DoorPickup2");
door.DoorOpen = new AnimationClip { name = "DoorOpen", length = 1.5f };
door.DoorClose = new AnimationClip { name = "DoorClose", length = 1.5f };
door.openSound = new AudioClip { name = "door-open" };
door.closeSound = new AudioClip { name = "door-close" };
door.openvolum = 0.8f;
door.closevolum = 0.8f;

var container = new GameObject("Container").AddComponent<LHcontainer>();
container.locked = false;
container.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "Take 001", length = 1 };
container.gameObject.AddComponent<AudioSource>();
container.soundActivate = new AudioClip { name = "container-open" };
container.PlayerCamera = playerCamera;
container.NGUIPause = Control("NGUIPause");
container.NGUIRun = Control("NGUIRun");
container.NGUIForvard = Control("NGUIForvard");
container.NGUITouch = Control("NGUITouch");
container.CameraNGUI = Control("CameraNGUI");
container.activateFunctions = new[]
{
	new ActivateFunctions { reciever = door.transform, functionName = "opendoor" },
	new ActivateFunctions { reciever = container.transform, functionName = "AnimateContainer" },
};

EngineClock.Run(1);
container.Activate();
EngineClock.Run(13);

// The player reaches the exit: a LoadLevel naming the next level. Its load ends this scene.
new GameObject("Loader").AddComponent<LoadLevel>().pb = "Level2";
EngineClock.Run(2.1f);

// The next level's scene holds a fade of its own, which goes on as the loader set it.
var fade = new GameObject("Fade").AddComponent<FadeInOut>();
fade.fadeOutTexture = new Texture2D(1, 1);
EngineClock.Run(2.1f);
Console.WriteLine(FormattableString.Invariant($"fade alpha {fade.alpha}, loaded level {Application.loadedLevelName}"));
