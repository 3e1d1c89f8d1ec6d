/*
 * Exercises the main menu's buttons with taps, touches and the Escape key, checking where they
 * send the menu, which textures they show and what they save to PlayerPrefs. Mover wires a moving
 * button to the object it moves and a panel transform. GroupMovements carries the menu toward
 * whatever movePosition holds, so tests either compare movePosition or wait for the position.
 * Online wraps the steps that need a connection; the others run offline.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	GroupMovements group;
	Transform home;

	public MenuTests()
	{
		home = new GameObject("Home").transform;
		group = new GameObject("Menu").AddComponent<GroupMovements>();
		group.movePosition = home;
	}

	static Transform Panel(float x)
	{
		GameObject panel = new GameObject("Panel " + x);
		panel.transform.position = new Vector3(x, 0, 0);
		return panel.transform;
	}

	/// <summary>
	/// Sets the objectToMove and movePosition fields through Set and returns the same button, so it
	/// can be used inline.
	/// </summary>
	static T Mover<T>(T button, GameObject objectToMove, Transform movePosition) where T : MonoBehaviour
	{
		Set(button, "objectToMove", objectToMove);
		return Set(button, "movePosition", movePosition.gameObject);
	}

	/// <summary>
	/// Touches aimed here land inside the element's screen rectangle.
	/// </summary>
	static Vector2 Centre(GUIElement element)
	{
		Rect rect = element.GetScreenRect();
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	[Fact]
	public void MenuButtonsMoveTheMenuToTheirPanelAndBackGoesHome()
	{
		MoveGUITexture title = new GameObject("Title").AddComponent<MoveGUITexture>();
		title.movePosition = home;
		MonoBehaviour[] buttons =
		{
			Mover(Button<GUIMainMenuOptions>(0.2f, 0.8f), group.gameObject, Panel(10)),
			Mover(Button<GUIMainMenuInstructions>(0.4f, 0.8f), group.gameObject, Panel(20)),
			Mover(Button<GUIMainMenuCredits>(0.6f, 0.8f), title.gameObject, Panel(30)),
			Mover(Button<GUIMainMenuAchievements>(0.8f, 0.8f), group.gameObject, Panel(40)),
		};
		GUIMainMenuBack back = Mover(Button<GUIMainMenuBack>(0.5f, 0.2f), group.gameObject, home);
		back.adsManagerObj = new GameObject("MenuAdsManager");
		back.adsManagerObj.AddComponent<MenuAdsManager>();
		Player.Frame();

		// The pressed texture shows while the touch is down; releasing swaps to the up texture and
		// starts the move.
		Player.Touch(Centre(buttons[0].guiTexture), TouchPhase.Began);
		Player.Frame();
		Assert.Equal("buttonDown0", Shown(buttons[0]));
		Player.Touch(Centre(buttons[0].guiTexture), TouchPhase.Ended);
		Player.Frame();
		Assert.Equal("buttonUp0", Shown(buttons[0]));
		Wait(6);
		// Precision 2 compares to two decimal places, since the position is approached over time.
		Assert.Equal(10, group.transform.position.x, 2);

		// Tapping the other three at once leaves the last group mover, panel 40, as the target,
		// while the credits button moves the title to 30.
		for (int i = 1; i < buttons.Length; i++)
			Player.Tap(buttons[i].guiTexture);
		Wait(10);
		Assert.Equal(40, group.transform.position.x, 2);
		Assert.Equal(30, title.transform.position.x, 2);

		Player.Tap(back.guiTexture);
		Assert.Same(home, group.movePosition);
		// Moving the target away first shows that Escape, like the back button, sets it back to
		// home.
		group.movePosition = Panel(10);
		Player.Key(KeyCode.Escape);
		Player.Frame();
		Assert.Same(home, group.movePosition);
		// The back button is expected to take its MenuAdsManager from adsManagerObj.
		Assert.Same(back.adsManagerObj.GetComponent<MenuAdsManager>(), back.adsManagerScript);
	}

	[Fact]
	public void ALanguageTapSavesItAndTheLabelsFollow()
	{
		GUIMainMenuLanguageButton[] languages = { Button<GUIMainMenuLanguageButton>(0.3f, 0.5f), Button<GUIMainMenuLanguageButton>(0.7f, 0.5f) };
		languages[1].languageID = 1;
		MonoBehaviour[] labels =
		{
			Button<GUIMainMenuLanguage>(0.5f, 0.9f), Button<GUIMainMenuWords>(0.5f, 0.9f), Button<GUIMainMenuSounds>(0.5f, 0.9f),
			Button<GUIMainMenuInstructionWords>(0.5f, 0.9f), Button<GUIMainMenuCreditsWords>(0.5f, 0.9f), Button<GUIMainMenuTip>(0.5f, 0.9f),
			Button<GUIMainMenuPlayVideo>(0.5f, 0.9f), Button<GUIMainMenuBuy>(0.5f, 0.9f), Button<BuyWarning>(0.5f, 0.9f),
			Button<FreeMoneyWarning>(0.5f, 0.9f), Button<SinglePlayerWarning>(0.5f, 0.9f),
		};
		Player.Frame();
		// Before any tap language 0 is current: the matching button shows its 1 texture and the
		// other its 0 texture.
		Assert.Equal(new[] { "languageGUI1", "languageGUI0" }, languages.Select(Shown));

		Player.Tap(languages[1].guiTexture);
		Player.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal(new[] { "languageGUI0", "languageGUI1" }, languages.Select(Shown));
		// Every label's texture name ends in the current language index, 1 here.
		Assert.All(labels, label => Assert.EndsWith("1", Shown(label)));
	}

	[Fact]
	public void ASoundsTapSavesItAndTheHighlightFollows()
	{
		GUIMainMenuSoundsButton[] sounds = { Button<GUIMainMenuSoundsButton>(0.3f, 0.5f), Button<GUIMainMenuSoundsButton>(0.7f, 0.5f) };
		sounds[1].soundsID = 1;
		Player.Frame();
		Player.Tap(sounds[1].guiTexture);
		Player.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
		// Same rule as the language buttons: the button matching Sounds shows soundsGUI1.
		Assert.Equal(new[] { "soundsGUI0", "soundsGUI1" }, sounds.Select(Shown));
		Player.Tap(sounds[0].guiTexture);
		Player.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Sounds"));
		Assert.Equal(new[] { "soundsGUI1", "soundsGUI0" }, sounds.Select(Shown));
	}

	[Fact]
	public void SocialButtonsPayOnceAndOpenTheirPageEveryTime()
	{
		// Already liked, so the like button shows like while follow still offers coins.
		PlayerPrefs.SetInt("LikeFacebook", 1);
		GUIMainMenuFollowUs follow;
		GUIMainMenuLikeUs like;
		using (new Online())
		{
			follow = Button<GUIMainMenuFollowUs>(0.3f, 0.5f);
			like = Button<GUIMainMenuLikeUs>(0.7f, 0.5f);
			FramesUntil(() => follow.activeInternet && like.activeInternet);
		}
		Assert.Equal("followCoins", Shown(follow));
		Assert.Equal("like", Shown(like));
		GUIMainMenuFollowUsNoMoney followNoMoney = Button<GUIMainMenuFollowUsNoMoney>(0.3f, 0.2f);
		GUIMainMenuLikeUsNoMoney likeNoMoney = Button<GUIMainMenuLikeUsNoMoney>(0.7f, 0.2f);
		Player.Frame();

		// The first follow pays into TotalCoins and saves its follow flag; later taps and the
		// no-money buttons leave 7500 unchanged, but each tap opens its page, five pages in all.
		Player.Tap(follow.guiTexture);
		Assert.Equal(7500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("FollowTwitter"));
		Assert.Equal("follow", Shown(follow));
		Player.Tap(follow.guiTexture);
		Player.Tap(like.guiTexture);
		Player.Tap(followNoMoney.guiTexture);
		Player.Tap(likeNoMoney.guiTexture);
		Assert.Equal(7500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(new[] { "https://twitter.com/renreto", "https://twitter.com/renreto", "http://www.facebook.com/renreto", "https://twitter.com/renreto", "http://www.facebook.com/renreto" }, Player.openedUrls);

		// Offline, the texture still follows the saved flag.
		GUIMainMenuFollowUs offline = Button<GUIMainMenuFollowUs>(0.5f, 0.5f);
		Player.Frame();
		FramesUntil(() => Shown(offline) == "follow");
		Assert.False(offline.activeInternet);
	}

	[Fact]
	public void FreeMoneyMovesToItsPanelOnlineAndWarnsOffline()
	{
		GameObject other = new GameObject("Other");
		GUIMainMenuFreeMoney free = Mover(Button<GUIMainMenuFreeMoney>(0.5f, 0.2f), group.gameObject, Panel(10));
		FreeMoneyWarning warning = Button<FreeMoneyWarning>(0.5f, 0.6f);
		warning.objsToDeactivate = new[] { other, free.gameObject };
		warning.gameObject.active = false;
		free.freeMoneyWarningObj = warning.gameObject;
		free.objsToDeactivate = new[] { other };
		Player.Frame();

		// Offline, the tap brings up the warning with the other object and the button hidden;
		// tapping the warning turns its objsToDeactivate back on and hides itself.
		Player.Tap(free.guiTexture);
		FramesUntil(() => warning.gameObject.active);
		Assert.False(other.active);
		Assert.False(free.gameObject.active);
		Player.Frame();
		Player.Tap(warning.guiTexture);
		Assert.True(other.active && free.gameObject.active);
		Assert.False(warning.gameObject.active);

		using (new Online())
		{
			Player.Frame();
			Player.Tap(free.guiTexture);
			// Online, the same tap moves the menu to panel 10.
			FramesUntil(() => free.activeInternet);
		}
		Assert.Equal(10, group.movePosition.position.x);
	}

	[Fact]
	public void SinglePlayerWarnsWithoutACarAndLoadsTheGameWithOne()
	{
		GameObject other = new GameObject("Other");
		GUIMainMenuSinglePlayer single = Button<GUIMainMenuSinglePlayer>(0.5f, 0.2f);
		SinglePlayerWarning warning = Button<SinglePlayerWarning>(0.5f, 0.6f);
		warning.objsToDeactivate = new[] { other, single.gameObject };
		warning.gameObject.active = false;
		single.singlePlayerWarningObj = warning.gameObject;
		single.objsToDeactivate = new[] { other };
		Tips tips = new GameObject("Tips").AddComponent<Tips>();
		tips.objectsToDeactivate = new[] { other };
		tips.tipsObj = new[] { new GameObject("Tip 0"), new GameObject("Tip 1") };
		foreach (GameObject tip in tips.tipsObj)
			tip.active = false;
		single.tipObj = tips.gameObject;
		Player.Frame();

		// With no SelectedCar saved, the warning shows instead of a load.
		Player.Tap(single.guiTexture);
		Assert.True(warning.gameObject.active);
		Assert.False(other.active || single.gameObject.active);
		Player.Frame();
		Player.Tap(warning.guiTexture);
		Assert.True(other.active && single.gameObject.active);
		Assert.False(warning.gameObject.active);
		Assert.Empty(Player.loads);

		// A saved 0 counts as a chosen car: exactly one tip shows and GameScene loads.
		PlayerPrefs.SetInt("SelectedCar", 0);
		Player.Frame();
		Player.Tap(single.guiTexture);
		Assert.False(other.active);
		Assert.Single(tips.tipsObj, tip => tip.active);
		Assert.Equal(new[] { "GameScene" }, Player.loads);
	}

	[Fact]
	public void QuitAsksTheApplicationToQuit()
	{
		GUIMainMenuQuit quit = Button<GUIMainMenuQuit>(0.5f, 0.2f);
		quit.menuObj = group.transform;
		Player.Frame();
		Player.Tap(quit.guiTexture);
		Assert.True(Player.quit);
	}

	[Fact]
	public void RemoveAdsChecksUnpaidAndABuyThatIsPaidHidesTheButton()
	{
		GameObject billing = new GameObject("Billing");
		billing.AddComponent<RemoveAdsBilling>();
		GUIMainMenuRemoveAds removeAds = Mover(Button<GUIMainMenuRemoveAds>(0.5f, 0.2f), group.gameObject, Panel(10));
		removeAds.removeAdsObj = billing;
		GUIMainMenuBuyRemoveAds buy = Button<GUIMainMenuBuyRemoveAds>(0.5f, 0.6f);
		buy.actionObj = billing;
		buy.eventName = "BuyRemoveAds";
		Player.Frame();

		Player.Tap(removeAds.guiTexture);
		// The default of -1 shows that the tap writes RemoveAds as 0 rather than leaving it unset.
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds", -1));
		Assert.Equal(10, group.movePosition.position.x);
		Player.Tap(buy.guiTexture);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));

		// Once the purchase reports paid, RemoveAds becomes 1 and a new buy button hides itself on
		// its first frame.
		RemoveAdsBilling.paid = true;
		Player.Tap(buy.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		GUIMainMenuBuyRemoveAds next = Button<GUIMainMenuBuyRemoveAds>(0.5f, 0.6f);
		Player.Frame();
		Assert.False(next.gameObject.active);
	}

	[Fact]
	public void PlayVideoAsksItsOwnObject()
	{
		GUIMainMenuPlayVideo play = Button<GUIMainMenuPlayVideo>(0.5f, 0.2f);
		play.gameObject.AddComponent<VideoAds>();
		Player.Frame();
		Player.Tap(play.guiTexture);
		// The play button calls the VideoAds on its own object, which logs that no video ad
		// service is available.
		Assert.Equal(new[] { "PlayVideo: no video ad service here" }, Player.log);
	}

	[Fact]
	public void TheShopButtonRefreshesTheCoinsAndGoToShopOnlyMoves()
	{
		Showroom showroom = Showroom.Build();
		GUIMainMenuShop shop = Mover(Button<GUIMainMenuShop>(0.2f, 0.9f), group.gameObject, Panel(10));
		shop.coinsNumberObj = showroom.total.gameObject;
		GUIMainMenuTuning tuning = Button<GUIMainMenuTuning>(0.8f, 0.9f);
		tuning.actionObj = shop.gameObject;
		tuning.eventName = "GoToShop";
		Player.Frame();

		PlayerPrefs.SetInt("TotalCoins", 7500);
		// The shop tap rereads TotalCoins into the display and moves the menu.
		Player.Tap(shop.guiTexture);
		Assert.Contains("| coins $0007500 |", showroom.Line());
		Assert.Equal(10, group.movePosition.position.x);

		group.movePosition = home;
		PlayerPrefs.SetInt("TotalCoins", 100);
		// GoToShop moves the menu to the shop's panel but leaves the display at 7500, not 100.
		Player.Tap(tuning.guiTexture);
		Assert.Equal(10, group.movePosition.position.x);
		Assert.Contains("| coins $0007500 |", showroom.Line());
	}

	[Fact]
	public void LabelsArePlacedFromTheScreenAndPlainButtonsShowPresses()
	{
		GUIMainMenu plain = Button<GUIMainMenu>(0.25f, 0.5f);
		GUIMainMenuACHLDB leaderboard = Button<GUIMainMenuACHLDB>(0.75f, 0.5f);
		GUIMainMenuWords words = Button<GUIMainMenuWords>(0.5f, 0.9f);
		words.wordOrder = 2;
		words.adHeight = 50;
		GUIMainMenuInstructionWords instructions = Button<GUIMainMenuInstructionWords>(0.5f, 0.9f);
		GUIMainMenuInstructionIcons icon = Button<GUIMainMenuInstructionIcons>(0.5f, 0.1f);
		PlayerPrefs.SetInt("Language", 1);
		Player.Frame();

		// 800 x 480: 80 wide, and 8 tall where the ratio multiplies, 800 where it divides.
		Assert.Equal(new Rect(160, 236, 80, 8), plain.guiTexture.pixelInset);
		// 432 is 0.9 of 480; the expected y takes off the height 8, adHeight 50 and a further 16.
		Assert.Equal(new Rect(400, 432 - 8 - 50 - 16, 80, 8), words.guiTexture.pixelInset);
		Assert.Equal(new Rect(360, 32, 80, 800), instructions.guiTexture.pixelInset);
		Assert.Equal(new Rect(360, 44, 80, 8), icon.guiTexture.pixelInset);
		Assert.Equal("instructionIcon", Shown(icon));

		foreach (MonoBehaviour button in new MonoBehaviour[] { plain, leaderboard })
		{
			Player.Touch(Centre(button.guiTexture), TouchPhase.Began);
			Player.Frame();
			// The plain button uses texture set 0 and the leaderboard button set 1.
			Assert.Equal("buttonDown" + (button == plain ? 0 : 1), Shown(button));
			Player.Touch(Centre(button.guiTexture), TouchPhase.Ended);
			Player.Frame();
			Assert.Equal("buttonUp" + (button == plain ? 0 : 1), Shown(button));
		}
	}
}
