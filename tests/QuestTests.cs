/*
 * Each test builds one script with Make, sends its message, then checks with At which effects were
 * logged at which time. Fields named in Make start shown and all others start hidden.
 */
using UnityEngine;
using Xunit;

// The pickups and quests, each sent its message by name as a container's activate function does.
public class QuestTests : SceneTest
{
	[Fact]
	public void ElectricPickupOpensTheWay()
	{
		Make<IIL_5>("ElectoFlic", "QestElectric", "DoorBloc").SendMessage("Picap");
		At(0, "ElectoFlic hidden", "QestElectric hidden", "DoorBloc hidden", "TargetM shown");
	}

	[Fact]
	public void PicturePickupTurnsThePictureOn()
	{
		Make<KartiniONOFL5>("Picap1", "CartinaOFF").SendMessage("Picap");
		At(0, "Picap1 hidden", "CartinaOFF hidden", "CartinaON shown");
	}

	[Fact]
	public void FirstQuestFinishesThePicture()
	{
		Make<Script1L5>("KartinaStart").SendMessage("qest");
		At(0, "KartinaStart hidden", "KartinaEND shown");
	}

	[Fact]
	public void SecondQuestOpensTheDoorThenBurnsThePicture()
	{
		Make<Scripty2L5>("CubeQest", "DoorClose", "KartinaEND").SendMessage("qest");
		At(0, "CubeQest hidden", "DoorClose hidden");
		// Running past 0.5 seconds lets the delayed burn reach the log; without it the check at
		// 0.5 fails.
		Run(0.6f);
		At(0.5f, "KartinaEND hidden", "KartinaGorit shown");
	}

	[Fact]
	public void DollSwapsThenTheLampGoesOff()
	{
		Make<KuklaONOFF>("Kukla1", "LampaON").SendMessage("Kukla");
		// 1.6 seconds covers both the swap at 0.5 and the lamp change at 1.5.
		Run(1.6f);
		At(0.5f, "Kukla1 hidden", "Kukla2 shown");
		At(1.5f, "LampaON hidden", "LampaOFF shown");
	}

	[Fact]
	public void TapOnTheDeadScreenShowsTheMenu()
	{
		var touch = Make<ToucjDead>();
		touch.gameObject.AddComponent<Collider>();
		EngineClock.Tap(touch.gameObject);
		// LoadMenu started hidden, since Make was given no names, so showing it comes from the
		// tap.
		At(0, "LoadMenu shown");
	}
}
