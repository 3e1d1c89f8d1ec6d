using UnityEngine;
using Xunit;

public class ShowroomTests : Scene
{
	Showroom showroom;

	public ShowroomTests()
	{
		showroom = Showroom.Build();
		Player.Frame();
	}

	[Fact]
	public void BuyingACarTakesItsPriceOwnsAndSelectsIt()
	{
		showroom.Tap(showroom.next.guiTexture);
		showroom.Tap(showroom.buy.guiTexture);
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Assert.Same(showroom.carObjs[1], showroom.selected.GetPlayerCar());
		Assert.Equal("car 1 | price $0004000 | speed 190 | brakes 0900 | life 100 | Car1 | selected | shown | Select | coins $0001000 | no warning", showroom.Line());

		// 9000 is more than the 1000 left: the warning shows, nothing is saved, and a tap hides it.
		showroom.Tap(showroom.next.guiTexture);
		showroom.Tap(showroom.buy.guiTexture);
		Assert.True(showroom.warning.gameObject.active);
		Assert.False(PlayerPrefs.HasKey("Car2"));
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		showroom.Tap(showroom.warning.guiTexture);
		Assert.False(showroom.warning.gameObject.active);
	}
}
