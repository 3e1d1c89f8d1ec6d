// The start: the host's part for the main menu's car showroom (jobs 6 to 8 of shared/JOBS.md). It
// makes the objects the menu scene would hold, sets their fields, and runs them on the engine
// stand-in. Each command-line word (next, prev, buy, select, warning) is a tap on that object; after
// the start and after each tap one line tells what the screen shows, read from the textures.
using System;
using System.Linq;
using UnityEngine;

public class Showroom
{
	/// <summary>
	/// Car keys in one fixed order: every carsKey array, the car object names and the per-car stat
	/// and price arrays in Build use indexes 0 to 2 for the same car.
	/// </summary>
	public static readonly string[] keys = { "Car0", "Car1", "Car2" };
	/// <summary>
	/// Ten digit textures named "0" to "9", shared by every number display; Read joins texture
	/// names, so slots holding digits 1, 6 and 0 read "160".
	/// </summary>
	public static readonly Texture2D[] digits = Enumerable.Range(0, 10).Select(i => Art(i.ToString())).ToArray();

	/// <summary>
	/// Car roots made in Build; Line takes the first active one as the car on show, and its index
	/// is the car number it prints.
	/// </summary>
	public GameObject[] carObjs = new GameObject[3];
	public CarsContainer cars;
	public SpeedNumbers speed;
	public BreaksNumbers brakes;
	public LifesNumbers life;
	public GUIMainMenuCarName carName;
	public GUIMainMenuCarAvailability availability;
	public SelectedPlayerCar selected;
	public ShowTotalCoinsNumber total;
	public BuyWarning warning;
	public GUIMainMenuNextPrevButton next;
	public GUIMainMenuNextPrevButton prev;
	public GUIMainMenuBuy buy;
	public GUIMainMenuSelect select;

	public static void Main(string[] args)
	{
		// Build only creates objects and sets fields; the stub runs Awake, Start and Update on the
		// next Player.Frame, not when a component is added.
		Showroom showroom = Build();
		Player.Frame();
		Console.WriteLine("start: " + showroom.Line());
		foreach (string word in args)
		{
			// Each word picks the GUITexture of the button with that name; any other word,
			// including one in another case such as "Next", gives null.
			GUIElement target = word == "next" ? showroom.next.guiTexture : word == "prev" ? showroom.prev.guiTexture
				: word == "buy" ? showroom.buy.guiTexture : word == "select" ? showroom.select.guiTexture
				: word == "warning" ? showroom.warning.guiTexture : null;
			if (target == null)
			{
				Console.WriteLine(word + ": not a button (next, prev, buy, select, warning)");
				continue;
			}
			// Three frames pass per tap (Began, Ended, then one more), and the line is read only
			// after all three.
			showroom.Tap(target);
			Console.WriteLine(word + ": " + showroom.Line());
		}
	}

	public static Texture2D Art(string name)
	{
		// A 1 by 1 placeholder whose only meaningful part is its name, which Line and Read print
		// to tell what a slot shows.
		return new Texture2D(1, 1) { name = name };
	}

	// A GUITexture object placed by its share of the screen, as GUITextures are.
	public static GUITexture Gui(string name, float x = 0)
	{
		GameObject gameObject = new GameObject(name);
		// x is a share of Screen.width, so the 1 passed for digit slots puts their origin at pixel
		// 800 on the 800 by 480 screen that Build sets.
		gameObject.transform.position = new Vector3(x, 0, 0);
		return gameObject.AddComponent<GUITexture>();
	}

	public static Showroom Build()
	{
		// Set before any component exists, so every screen-share layout worked out in later frames
		// uses 800 by 480.
		Screen.SetResolution(800, 480, false);
		Showroom s = new Showroom();
		Texture2D black = Art("black");
		for (int i = 0; i < 3; i++)
		{
			s.carObjs[i] = new GameObject(keys[i]);
			GameObject body = new GameObject("Body");
			body.transform.parent = s.carObjs[i].transform;
			body.AddComponent<Renderer>();
			// Each Body holds its car's own art and the one black texture shared by all cars; Line
			// prints "black" when the Body's material texture is the one named black and "shown"
			// otherwise.
			CarAviabilityTexture look = body.AddComponent<CarAviabilityTexture>();
			look.originalTexture = Art(keys[i]);
			look.blackTexture = black;
			// All cars start inactive together with their Body children, so Line depends on the
			// first frames activating one of them.
			s.carObjs[i].SetActiveRecursively(false);
		}

		s.speed = Gui("SpeedNumbers").gameObject.AddComponent<SpeedNumbers>();
		s.speed.numbersTexture = digits;
		s.speed.carsKey = keys;
		// Stats by car index: car 0 has speed 160 and car 2 has 240; unitsSpeed has one entry per
		// digit slot (hundreds, tens, unit).
		s.speed.carsSpeeds = new[] { 160, 190, 240 };
		s.speed.unitsSpeed = new int[3];
		s.speed.rappLargSchermo = 0.03f;
		s.speed.yOffset = 5;
		s.speed.hundreds = Gui("speed hundreds", 1);
		s.speed.tens = Gui("speed tens", 1);
		s.speed.unit = Gui("speed unit", 1);

		s.brakes = Gui("BreaksNumbers").gameObject.AddComponent<BreaksNumbers>();
		s.brakes.numbersTexture = digits;
		s.brakes.carsKey = keys;
		// Brake values reach four digits (1200), so brakes get a thousand slot and unitsBreaks
		// holds four entries.
		s.brakes.carsBreaks = new[] { 600, 900, 1200 };
		s.brakes.unitsBreaks = new int[4];
		s.brakes.rappLargSchermo = 0.03f;
		s.brakes.yOffset = 4;
		s.brakes.thousand = Gui("brakes thousand", 1);
		s.brakes.hundreds = Gui("brakes hundreds", 1);
		s.brakes.tens = Gui("brakes tens", 1);
		s.brakes.unit = Gui("brakes unit", 1);

		s.life = Gui("LifesNumbers").gameObject.AddComponent<LifesNumbers>();
		s.life.numbersTexture = digits;
		s.life.carsKey = keys;
		s.life.carsLifes = new[] { 80, 100, 150 };
		s.life.unitsLife = new int[3];
		s.life.rappLargSchermo = 0.03f;
		s.life.yOffset = 3;
		s.life.hundreds = Gui("life hundreds", 1);
		s.life.tens = Gui("life tens", 1);
		s.life.unit = Gui("life unit", 1);

		s.carName = Gui("GUIMainMenuCarName").gameObject.AddComponent<GUIMainMenuCarName>();
		// Name textures are named after the keys, so the name column prints Car0, Car1 or Car2.
		s.carName.carNameTexture = keys.Select(Art).ToArray();
		s.availability = Gui("GUIMainMenuCarAvailability").gameObject.AddComponent<GUIMainMenuCarAvailability>();
		s.availability.carsKey = keys;
		// One texture per state, named so that the availability column prints selected, available
		// or blocked.
		s.availability.selectedTexture = new[] { Art("selected") };
		s.availability.availableTexture = new[] { Art("available") };
		s.availability.blockedTexture = new[] { Art("blocked") };

		s.selected = new GameObject("SelectedPlayerCar").AddComponent<SelectedPlayerCar>();
		// The same array object as cars.carPrefabs below, so both components see the same three
		// cars.
		s.selected.playerCars = s.carObjs;

		s.total = new GameObject("ShowTotalCoinsNumber").AddComponent<ShowTotalCoinsNumber>();
		s.total.numbersTexture = digits;
		// Seven entries for the seven digit slots from millions down to units; the fixed "$" slot
		// ahead of them makes every coins reading start with $.
		s.total.unitsCoins = new int[7];
		s.total.rappLargSchermo = 0.03f;
		s.total.dollar = Gui("total $", 1);
		s.total.dollar.texture = Art("$");
		s.total.thousandOfThousands = Gui("total 1000000", 1);
		s.total.hundredsOfThousands = Gui("total 100000", 1);
		s.total.tensOfThousands = Gui("total 10000", 1);
		s.total.thousand = Gui("total 1000", 1);
		s.total.hundreds = Gui("total 100", 1);
		s.total.tens = Gui("total 10", 1);
		s.total.unit = Gui("total 1", 1);

		s.warning = Gui("BuyWarning").gameObject.AddComponent<BuyWarning>();
		s.warning.warningTexture = new[] { Art("not enough coins") };
		s.warning.rappLargSchermo = 0.4f;
		s.warning.rappAltLarg = 0.5f;
		s.warning.rappSchermoXPos = 0.5f;
		s.warning.rappSchermoYPos = 0.5f;
		// Hidden at the start; Line prints "no warning" until something activates this object.
		s.warning.gameObject.active = false;

		GameObject container = new GameObject("CarsContainer");
		s.cars = container.AddComponent<CarsContainer>();
		s.cars.carPrefabs = s.carObjs;
		s.cars.carsKey = keys;
		// Prices by car index: car 0 costs 0, car 1 costs 4000 and car 2 costs 9000.
		s.cars.carPrices = new[] { 0, 4000, 9000 };
		s.cars.numbersTexture = digits;
		s.cars.unitsCoins = new int[7];
		s.cars.blackTexture = black;
		s.cars.rappLargSchermo = 0.03f;
		s.cars.adHeight = 60;
		s.cars.dollar = Gui("price $", 1);
		s.cars.dollar.texture = Art("$");
		s.cars.thousandOfThousands = Gui("price 1000000", 1);
		s.cars.hundredsOfThousands = Gui("price 100000", 1);
		s.cars.tensOfThousands = Gui("price 10000", 1);
		s.cars.thousand = Gui("price 1000", 1);
		s.cars.hundreds = Gui("price 100", 1);
		s.cars.tens = Gui("price 10", 1);
		s.cars.unit = Gui("price 1", 1);
		// This line and the ones below give the container the GameObject of each display rather
		// than its component.
		s.cars.selectedPlayerCarObj = s.selected.gameObject;
		s.cars.carSpeedObj = s.speed.gameObject;
		s.cars.carBreaksObj = s.brakes.gameObject;
		s.cars.carLifeObj = s.life.gameObject;
		s.cars.carLifeNameObj = s.carName.gameObject;
		s.cars.carAvailabilityObj = s.availability.gameObject;
		s.cars.totalCoinsShower = s.total.gameObject;
		s.cars.buyWarningObj = s.warning.gameObject;

		// Next and Prev are set up alike except for eventName and rappSchermoXPos (0.9 against
		// 0.1); the loop below points both at the container.
		s.next = Gui("next").gameObject.AddComponent<GUIMainMenuNextPrevButton>();
		s.next.eventName = "NextCar";
		s.next.rappSchermoXPos = 0.9f;
		s.prev = Gui("prev").gameObject.AddComponent<GUIMainMenuNextPrevButton>();
		s.prev.eventName = "PreviousCar";
		s.prev.rappSchermoXPos = 0.1f;
		foreach (GUIMainMenuNextPrevButton button in new[] { s.next, s.prev })
		{
			button.carContainerObj = container;
			button.buttonUp = Art("arrow");
			button.buttonDown = Art("arrow pressed");
			button.rappLargSchermo = 0.1f;
			button.rappSchermoYPos = 0.5f;
		}

		// Buy and Select share one place: only one of them is shown.
		s.buy = Gui("GUIMainMenuBuy").gameObject.AddComponent<GUIMainMenuBuy>();
		s.buy.eventName = "BuyCar";
		s.buy.actionObj = container;
		s.buy.buttonUp = new[] { Art("Buy") };
		s.buy.buttonDown = new[] { Art("Buy pressed") };
		s.buy.rappLargSchermo = 0.2f;
		s.buy.rappAltLarg = 0.4f;
		s.buy.rappSchermoXPos = 0.5f;
		s.buy.rappSchermoYPos = 0.1f;
		s.select = Gui("GUIMainMenuSelect").gameObject.AddComponent<GUIMainMenuSelect>();
		s.select.eventName = "SelectCar";
		s.select.actionObj = container;
		s.select.buttonUp = new[] { Art("Select") };
		s.select.buttonDown = new[] { Art("Select pressed") };
		s.select.rappLargSchermo = 0.2f;
		s.select.rappAltLarg = 0.4f;
		s.select.rappSchermoXPos = 0.5f;
		s.select.rappSchermoYPos = 0.1f;
		// The container gets the Buy and Select objects only after both exist; Line prints "Buy"
		// when Buy's object is active and "Select" otherwise.
		s.cars.buyObj = s.buy.gameObject;
		s.cars.selectObj = s.select.gameObject;
		return s;
	}

	// A tap, then a frame so that what it switched on has started.
	public void Tap(GUIElement element)
	{
		// Player.Tap runs a Began frame and then an Ended frame, both at the centre of the
		// element's screen rectangle.
		Player.Tap(element);
		Player.Frame();
	}

	public string Line()
	{
		// A car must be active by now; with none, FindIndex gives -1 and carObjs[-1] throws
		// IndexOutOfRangeException.
		int car = Array.FindIndex(carObjs, c => c.active);
		Texture body = carObjs[car].transform.Find("Body").renderer.material.mainTexture;
		return "car " + car
			+ " | price " + Read(cars.dollar, cars.thousandOfThousands, cars.hundredsOfThousands, cars.tensOfThousands, cars.thousand, cars.hundreds, cars.tens, cars.unit)
			+ " | speed " + Read(speed.hundreds, speed.tens, speed.unit)
			+ " | brakes " + Read(brakes.thousand, brakes.hundreds, brakes.tens, brakes.unit)
			+ " | life " + Read(life.hundreds, life.tens, life.unit)
			+ " | " + carName.guiTexture.texture.name
			+ " | " + availability.guiTexture.texture.name
			+ " | " + (body.name == "black" ? "black" : "shown")
			+ " | " + (buy.gameObject.active ? "Buy" : "Select")
			+ " | coins " + Read(total.dollar, total.thousandOfThousands, total.hundredsOfThousands, total.tensOfThousands, total.thousand, total.hundreds, total.tens, total.unit)
			+ " | " + (warning.gameObject.active ? "warning" : "no warning");
	}

	public static string Read(params GUITexture[] slots)
	{
		// Joins the slots' texture names in the order given, so "$" followed by 0, 0, 0, 4, 0, 0,
		// 0 reads "$0004000"; every slot must have a texture by then, because a null one throws
		// NullReferenceException.
		return string.Concat(slots.Select(slot => slot.texture.name));
	}
}
