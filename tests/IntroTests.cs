/*
 * Plays the intro scene frame by frame: the logo fades in and out, then a first run asks for a
 * language before loading the menu, while later runs load it directly. The constructor wires the
 * logo, IntroManager, the warning and two language buttons identically for every test, and the
 * warning picks its warning and loading textures by the saved language.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests : Scene
{
	RenretoIntro logo;
	IntroManager manager;
	IntroWarning warning;
	GUIMainMenuLanguageButtonIntro[] buttons;

	static Renderer Drawn(string name)
	{
		GameObject gameObject = new GameObject(name);
		return gameObject.AddComponent<Renderer>();
	}

	public IntroTests()
	{
		warning = Drawn("IntroWarning").gameObject.AddComponent<IntroWarning>();
		warning.warningTexture = new[] { Showroom.Art("warning0"), Showroom.Art("warning1") };
		warning.loadingTexture = new[] { Showroom.Art("loading0"), Showroom.Art("loading1") };
		manager = new GameObject("IntroManager").AddComponent<IntroManager>();
		manager.introWarningObj = warning.gameObject;
		buttons = new[] { Button<GUIMainMenuLanguageButtonIntro>(0.3f, 0.5f), Button<GUIMainMenuLanguageButtonIntro>(0.7f, 0.5f) };
		// Only button 1 gets languageID 1, so the two buttons choose different languages.
		buttons[1].languageID = 1;
		foreach (GUIMainMenuLanguageButtonIntro button in buttons)
		{
			button.introManagerObj = manager.gameObject;
			button.gameObject.active = false;
		}
		manager.languageButtonsObj = buttons.Select(b => b.gameObject).ToArray();
		logo = Drawn("RenretoIntro").gameObject.AddComponent<RenretoIntro>();
		logo.introManagerObj = manager.gameObject;
		logo.introWarningObj = warning.gameObject;
	}

	float Alpha(Component c)
	{
		return c.renderer.material.color.a;
	}

	[Fact]
	public void FirstRunFadesTheLogoThenAsksTheLanguageAndLoadsTheMenu()
	{
		for (int i = 0; i < 4; i++)
			Player.Frame(0.1f);
		// After 0.4 s the logo is still fully transparent; by 0.7 s it has some alpha.
		Assert.Equal(0, Alpha(logo));
		Player.Frame(0.2f);
		Player.Frame(0.1f);
		Assert.True(Alpha(logo) > 0);
		// Up to 20 s of frames until the buttons show, by which point the logo has faded out.
		for (int i = 0; i < 200 && !buttons[0].gameObject.active; i++)
			Player.Frame(0.1f);
		Assert.True(Alpha(logo) < 0.01f);
		Assert.True(buttons[1].gameObject.active);
		Assert.Empty(Player.loads);

		Player.Frame();
		Player.Tap(buttons[1].guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Assert.False(buttons[0].gameObject.active);
		Assert.False(buttons[1].gameObject.active);
		// The loading texture is picked by the chosen language, here index 1.
		Assert.Equal("loading1", warning.renderer.material.mainTexture.name);
		Assert.Equal(1, Alpha(warning));
		Assert.Equal("MainMenu", Player.loads[0]);
	}

	[Fact]
	public void LaterRunsGoStraightToTheMenu()
	{
		PlayerPrefs.SetInt("FirstTime", 1);
		for (int i = 0; i < 200 && Player.loads.Count == 0; i++)
			Player.Frame(0.1f);
		Assert.Equal("MainMenu", Player.loads[0]);
		Assert.Equal("loading0", warning.renderer.material.mainTexture.name);
		Assert.False(buttons[0].gameObject.active);
	}

	[Fact]
	public void TheWarningWaitsForATouchBeforeLoadingTheMenu()
	{
		// With the logo gone nothing starts the warning, so the test sends ShowWarning itself.
		Object.Destroy(logo.gameObject);
		PlayerPrefs.SetInt("Language", 1);
		Player.Frame();
		warning.gameObject.SendMessage("ShowWarning");
		Assert.Equal("warning1", warning.renderer.material.mainTexture.name);
		for (int i = 0; i < 100; i++)
			Player.Frame(0.1f);
		Assert.True(Alpha(warning) > 0.99f);
		Assert.Empty(Player.loads);

		// Only a touch lets the warning go on to load the menu.
		Player.Touch(new Vector2(10, 10), TouchPhase.Began);
		for (int i = 0; i < 100 && Player.loads.Count == 0; i++)
			Player.Frame(0.1f);
		Assert.Equal("MainMenu", Player.loads[0]);
		Assert.Equal("loading1", warning.renderer.material.mainTexture.name);
		Assert.Equal(1, Alpha(warning));
	}
}
