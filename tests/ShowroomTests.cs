/*
 * Each test builds the showroom, seeds PlayerPrefs, runs one frame so the scripts start, then taps
 * buttons and checks the one-line summary from showroom.Line() along with the saved prefs. The
 * base Scene class gives every test a fresh player state and fails it if any script logged an
 * exception.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShowroomTests : Scene
{
	Showroom showroom;

	// The scene's objects; each test saves what the player had before the first frame starts them.
	public ShowroomTests()
	{
		showroom = Showroom.Build();
	}

	[Fact]
	public void TheShowroomStartsOnTheSavedCarShowsItsFiguresAndWrapsBothWays()
	{
		PlayerPrefs.SetInt("SelectedCar", 2);
		PlayerPrefs.SetInt("Car2", 1);
		PlayerPrefs.SetFloat("Car1MaxSpeed", 15.5f);
		PlayerPrefs.SetFloat("Car1BreakTorque", 100);
		PlayerPrefs.SetFloat("Car1Life", 20);
		CarContainerRotation turntable = new GameObject("Turntable").AddComponent<CarContainerRotation>();
		turntable.rotationSpeed = 30;
		ShowroomRotation room = new GameObject("Showroom").AddComponent<ShowroomRotation>();
		room.rotationSpeed = 10;
		Player.Frame();
		Assert.Equal("car 2 | price $0009000 | speed 240 | brakes 1200 | life 150 | Car2 | selected | shown | Select | coins $0005000 | no warning", showroom.Line());

		// From car 2, next wraps to car 0. Prev then returns to 2, and a second prev reaches car
		// 1.
		showroom.Tap(showroom.next.guiTexture);
		Assert.Equal("car 0 | price $0000000 | speed 160 | brakes 0600 | life 080 | Car0 | blocked | shown | Buy | coins $0005000 | no warning", showroom.Line());
		showroom.Tap(showroom.prev.guiTexture);
		Assert.StartsWith("car 2 |", showroom.Line());
		showroom.Tap(showroom.prev.guiTexture);
		Assert.Equal("car 1 | price $0004000 | speed 205 | brakes 1000 | life 120 | Car1 | blocked | shown | Buy | coins $0005000 | no warning", showroom.Line());
		// However the player browses, only the car on show stays active.
		Assert.Single(showroom.carObjs, car => car.active);
		// Both rotation scripts had nonzero speeds and ran for a frame, so each object must have
		// turned.
		Assert.NotEqual(Quaternion.identity, turntable.transform.rotation);
		Assert.NotEqual(Quaternion.identity, room.transform.rotation);
	}

	[Fact]
	public void BuyingACarTakesItsPriceOwnsAndSelectsIt()
	{
		Player.Frame();
		showroom.Tap(showroom.next.guiTexture);
		showroom.Tap(showroom.buy.guiTexture);
		// With no coins saved the player starts at 5000, and car 1 costs 4000, leaving 1000.
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Assert.Same(showroom.carObjs[1], showroom.selected.GetPlayerCar());
		Assert.Equal("car 1 | price $0004000 | speed 190 | brakes 0900 | life 100 | Car1 | selected | shown | Select | coins $0001000 | no warning", showroom.Line());

		// 9000 is more than the 1000 left: the warning shows, nothing is saved, and a tap hides it.
		showroom.Tap(showroom.next.guiTexture);
		showroom.Tap(showroom.buy.guiTexture);
		Assert.True(showroom.warning.gameObject.active);
		// HasKey rather than GetInt, so even a written zero would count as a save.
		Assert.False(PlayerPrefs.HasKey("Car2"));
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		showroom.Tap(showroom.warning.guiTexture);
		Assert.False(showroom.warning.gameObject.active);
	}

	[Fact]
	public void SelectingAnOwnedCarSavesAndHandsItOn()
	{
		PlayerPrefs.SetInt("Car0", 1);
		PlayerPrefs.SetInt("Car1", 1);
		PlayerPrefs.SetInt("SelectedCar", 0);
		Player.Frame();
		showroom.Tap(showroom.next.guiTexture);
		// Available means owned but not the selected car.
		Assert.Contains("| Car1 | available | shown | Select |", showroom.Line());
		showroom.Tap(showroom.select.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Assert.Same(showroom.carObjs[1], showroom.selected.GetPlayerCar());
		Assert.Contains("| Car1 | selected |", showroom.Line());
	}

	[Fact]
	public void AnOwnedCarIsNotBoughtAgainAndOnlyUnaffordableUnownedCarsAreBlack()
	{
		PlayerPrefs.SetInt("TotalCoins", 3000);
		PlayerPrefs.SetInt("Car2", 1);
		Player.Frame();
		// With no saved choice car 0 counts as selected, before whether it is owned.
		Assert.Contains("| Car0 | selected | shown | Buy |", showroom.Line());
		showroom.Tap(showroom.next.guiTexture);
		// Car 1 costs 4000, more than the 3000 held, and it is unowned, so it is drawn black. Free
		// car 0 stays shown.
		Assert.Contains("| Car1 | blocked | black | Buy |", showroom.Line());
		showroom.Tap(showroom.next.guiTexture);
		Assert.Contains("| Car2 | available | shown | Select |", showroom.Line());

		// The message goes straight to the cars object, since the button for owned car 2 reads
		// Select.
		showroom.cars.gameObject.SendMessage("BuyCar");
		Assert.True(showroom.warning.gameObject.active);
		Assert.Equal(3000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(PlayerPrefs.HasKey("SelectedCar"));
	}
}
