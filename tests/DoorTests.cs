/*
 * Drives the door and fuse-box scripts by calling their open methods directly, then runs the clock
 * just short of and just past each expected change. It checks when clips and sounds play, when the
 * pickup colliders turn off and on, the open-state flags, the auto-close, the occlusion portal,
 * and which fuse-box doors start the AI.
 */
using UnityEngine;
using Xunit;

public class DoorTests : SceneTest
{
	static bool PickupsOn(GameObject pickup1, GameObject pickup2) =>
		pickup1.GetComponent<Collider>().enabled && pickup2.GetComponent<Collider>().enabled;

	[Fact]
	public void DoorOpensThenClosesItselfTenSecondsAfterTheClip()
	{
		var door = Make<DoorOpenToo>();
		door.DoorOpen.length = 1.5f;
		door.openvolum = 0.7f;
		// The door opens at 0 with a 1.5-second clip, so the auto-close is expected at 1.5 + 10 =
		// 11.5.
		door.opendoor();
		At(0, "DoorAnimationRoot: animation DoorOpen played", "DoorAnimationRoot: sound openSound played at volume 0.7");
		Run(1.4f);
		// At 1.4 the clip is still running: the pickups are off and dclosed has not flipped yet.
		Assert.False(door.DoorOFFpicap1.GetComponent<Collider>().enabled || door.DoorOFFpicap2.GetComponent<Collider>().enabled);
		Assert.True(door.dclosed);
		Run(0.2f);
		Assert.True(PickupsOn(door.DoorOFFpicap1, door.DoorOFFpicap2));
		Assert.False(door.dclosed);
		Assert.True(door.autoclose);
		Run(11.1f);
		// closevolum is not set here, and the close sound is expected at volume 0.
		At(11.5f, "DoorAnimationRoot: animation DoorClose played", "DoorAnimationRoot: sound closeSound played at volume 0");
		Assert.Equal(1, Count("DoorAnimationRoot: animation DoorClose played"));
		Assert.True(door.dclosed);
	}

	[Fact]
	public void OpendoorOnAnOpenDoorClosesAtOnceAndCancelsTheAutoClose()
	{
		var door = Make<DoorOpenToo>();
		door.opendoor();
		Run(2);
		// The door is open at 2, so opendoor closes it at once; only two close lines appear by 16,
		// so the first open's auto-close at 11 never runs.
		door.opendoor();
		At(2, "DoorAnimationRoot: animation DoorClose played");
		Run(2);
		door.opendoor();
		Run(12);
		Assert.Equal(2, Count("DoorAnimationRoot: animation DoorClose played"));
		// The open at 4 closes itself at 15: its one-second clip plus ten seconds.
		At(15, "DoorAnimationRoot: animation DoorClose played");
	}

	[Fact]
	public void OcclusionPortalStaysOpenUntilTheCloseClipEnds()
	{
		var door = Make<DoorOpenTooOcl>();
		door.opendoor();
		Assert.True(door.OccluBox.open);
		At(0, "DoorAnimationRoot: animation DoorOpen played");
		Run(11.9f);
		At(11, "DoorAnimationRoot: animation DoorClose played");
		Assert.True(door.OccluBox.open);
		// The close clip plays at 11, but the portal stays open through 11.9 and is shut by 12.1,
		// after that clip has run.
		Run(0.2f);
		Assert.False(door.OccluBox.open);
		Assert.True(door.dclosed && PickupsOn(door.DoorOFFpicap1, door.DoorOFFpicap2));
	}

	[Fact]
	public void StopAvtoDoorFlipsWhenTheClipEndsAndHasNoTimer()
	{
		var door = Make<DoorOpenTooStopAvto>();
		door.opendoor();
		At(0, "DoorAnimationRoot: animation DoorOpen played", "DoorAnimationRoot: sound openSound played at volume 0");
		Run(0.9f);
		Assert.True(door.dclosed);
		// dclosed flips between 0.9 and 1.1, once the open clip ends, and twenty more seconds
		// bring no close without a call.
		Run(0.2f);
		Assert.False(door.dclosed);
		Run(20);
		Assert.Equal(0, Count("DoorAnimationRoot: animation DoorClose played"));
		door.opendoor();
		Run(1.1f);
		At(21.1f, "DoorAnimationRoot: animation DoorClose played");
		Assert.True(door.dclosed);
	}

	[Fact]
	public void FuseBoxStartsTheAIWithDoorsOneAndThreeAndDoorTwoClosesThem()
	{
		var box = Make<FusionBOXL4>("DoorClose1", "DoorClose2");
		box.opendoor1();
		Assert.False(box.DoorOFFpicap1.GetComponent<Collider>().enabled);
		Run(1.1f);
		Assert.False(box.dclosed1);
		Assert.True(box.DoorOFFpicap1.GetComponent<Collider>().enabled);
		At(1, "DoorClose1 hidden", "DoorCloseDv1 shown");
		Assert.False(box.AIStart.activeSelf);
		// Door 1 alone left AIStart hidden, and opening door 3 at 1.1 shows it at 2.1.
		box.opendoor3();
		Run(1.1f);
		At(2.1f, "DoorClose2 hidden", "AIStart shown");
		// Door 2, opened at 2.2, closes doors 1 and 3 (door 3 half a second later) and stays open
		// itself.
		box.opendoor2();
		Run(2.6f);
		At(3.2f, "DoorClose1 shown", "DoorClose2 shown", "DoorCloseDv1 hidden", "F1AnimationRoot: animation F1Close played");
		At(3.7f, "F3AnimationRoot: animation F1Close played");
		Assert.True(box.dclosed1 && box.dclosed3 && !box.dclosed2);
	}

	[Fact]
	public void ClosingFuseBoxDoorTwoClosesDoorOneAndDoorOneAloneStartsNoAI()
	{
		var box = Make<FusionBOXL4>();
		box.opendoor2();
		Run(1.1f);
		box.opendoor1();
		Run(1.1f);
		Assert.False(box.dclosed1);
		// Door 2 is open at 2.2, so this call closes it, and door 1 follows at 3.2.
		box.opendoor2();
		Run(1.1f);
		At(2.2f, "F2AnimationRoot: animation F1Close played");
		At(3.2f, "F1AnimationRoot: animation F1Close played");
		Assert.True(box.dclosed2);
		Assert.False(box.AIStart.activeSelf);
	}
}
