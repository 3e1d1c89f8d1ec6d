/*
 * Drives the race scene's components through a simulated player and checks what they leave behind:
 * the spawned car, camera and shadow positions, laid road pieces, pickups, coin digits, saved
 * PlayerPrefs and the staged game over screen. Each test builds its objects by hand and wires
 * their public fields. It then advances time with Player.Frame or Wait and sends messages by name,
 * as the engine would. RacingCore receives SetCar, RestoreLife and GameOver and records each in
 * order, so a test can compare the exact sequence heard. Race builds the scene that the coin and
 * game over tests start from.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Scene
{
	// Where the racing core (car controller, speedometer, input controls) would receive messages.
	public class RacingCore : MonoBehaviour
	{
		public List<string> heard = new List<string>();

		/// <summary>
		/// SendMessage reaches these by name, so they need not be public; each call appends one
		/// line to heard.
		/// </summary>
		void RestoreLife(int life) { heard.Add("RestoreLife " + life); }
		void SetCar(Rigidbody car) { heard.Add("SetCar " + car.name); }
		void GameOver() { heard.Add("GameOver"); }
	}

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		Player.Prefab(gameObject);
		return gameObject;
	}

	static GameObject At(string name, float x, float z)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0, z);
		return gameObject;
	}

	[Fact]
	public void ARunStartsWithTheSavedCarAndTheCameraFollowsItForwardOnly()
	{
		// Starting at half speed lets the checks below show that CheckTimeScale sets time back to
		// 1 and removes its object.
		Time.timeScale = 0.5f;
		GameObject check = new GameObject("CheckTimeScale");
		check.AddComponent<CheckTimeScale>();
		PlayerPrefs.SetInt("SelectedCar", 1);
		GameObject[] cars = { Prefab("Car0"), Prefab("Car1") };
		// Only the chosen car gets a Rigidbody, which is what SetCar takes as its argument.
		cars[1].AddComponent<Rigidbody>();
		GameObject start = At("GameStartPosition", 2, 10);
		GameStartPosition spawner = start.AddComponent<GameStartPosition>();
		spawner.carPrefabs = cars;
		spawner.spedometerObj = new GameObject("Speedometer");
		RacingCore speedometer = spawner.spedometerObj.AddComponent<RacingCore>();
		GameObject camera = At("Camera", 2, 4);
		// Layer 12 is the camera's side of the layer pairs read at the end, where
		// BackLimitCollider sets which collisions are ignored.
		camera.layer = 12;
		FollowTransformZOffsetMineNoBack follow = camera.AddComponent<FollowTransformZOffsetMineNoBack>();
		follow.targetTransform = start.transform;
		BackLimitCollider backLimit = camera.AddComponent<BackLimitCollider>();
		backLimit.targetTransform = start.transform;
		spawner.camerObj = camera;
		GameObject shadow = At("Shadow", 0, 10);
		shadow.AddComponent<FollowTransformZXOffsetMine>().targetTransform = start.transform;
		// One frame spawns the car saved under SelectedCar at the start position and points the
		// camera scripts at it.
		Player.Frame();

		Assert.Equal(1, Time.timeScale);
		// A destroyed Unity object compares as false, so this asserts that the CheckTimeScale
		// object is gone.
		Assert.False(check);
		Transform car = follow.targetTransform;
		Assert.Equal("Car1", car.name);
		Assert.Same(car, backLimit.targetTransform);
		Assert.Equal(new Vector3(2, 0, 10), car.position);
		Assert.Equal(new[] { "SetCar Car1" }, speedometer.heard);
		// The shadow is retargeted by hand here, unlike the two camera scripts, which the spawner
		// retargets.
		shadow.GetComponent<FollowTransformZXOffsetMine>().targetTransform = car;

		// Offsets are taken against the start position, where the car spawned: camera z 4 against
		// 10 is -6, so car z 30 puts it at 24 while its x stays 2; the shadow's offset is x -2, z
		// 0, giving (3, 0, 30).
		car.position = new Vector3(5, 0, 30);
		Player.Frame();
		Assert.Equal(new Vector3(2, 0, 24), camera.transform.position);
		Assert.Equal(new Vector3(3, 0, 30), shadow.transform.position);
		// Moving back to z 20, the camera keeps z 24 and only the shadow follows.
		car.position = new Vector3(5, 0, 20);
		Player.Frame();
		Assert.Equal(24, camera.transform.position.z);
		Assert.Equal(20, shadow.transform.position.z);

		// A hit from layer 11 is kept; any other layer stops colliding with the back limit.
		Assert.True(Physics.GetIgnoreLayerCollision(12, 9));
		Collider traffic = new GameObject("Traffic").AddComponent<Collider>();
		traffic.gameObject.layer = 11;
		camera.SendMessage("OnCollisionEnter", new Collision(traffic));
		Assert.False(Physics.GetIgnoreLayerCollision(12, 11));
		traffic.gameObject.layer = 8;
		camera.SendMessage("OnCollisionEnter", new Collision(traffic));
		Assert.True(Physics.GetIgnoreLayerCollision(12, 8));
	}

	// A road piece whose "Road" child ends at z 10.
	static GameObject Road(string name)
	{
		GameObject piece = Prefab(name, "DestroyOnGameOver");
		GameObject road = new GameObject("Road");
		road.transform.parent = piece.transform;
		// Bounds centred at z 5 with depth 10 give a max z of 10, so each piece is 10 long and
		// pieces are laid 10 apart.
		road.AddComponent<Renderer>().bounds = new Bounds(new Vector3(0, 0, 5), new Vector3(8, 1, 10));
		Player.Prefab(road);
		return piece;
	}

	RoadSpawner Roads()
	{
		RoadSpawner spawner = At("RoadSpawner", 0, 100).AddComponent<RoadSpawner>();
		spawner.roadsTypeNumber = 1;
		// The spawner reads slot 0 of the current set as the opening piece, which the switch test
		// checks by name.
		spawner.currentTypeRoad = new GameObject[3];
		spawner.road1Prefabs = new[] { Road("A open"), Road("A road"), Road("A close") };
		spawner.road2Prefabs = new[] { Road("B open"), Road("B road"), Road("B close") };
		return spawner;
	}

	static string[] Laid()
	{
		// Lists every object tagged DestroyOnGameOver as its name and z; the expected lists below
		// hold only placed copies, not the prefabs made by Road.
		return GameObject.FindGameObjectsWithTag("DestroyOnGameOver").Select(g => g.name + " " + g.transform.position.z).ToArray();
	}

	[Fact]
	public void TheRoadOpensWithSevenPiecesAndGoesOn()
	{
		RoadSpawner spawner = Roads();
		// A very large roadTypeProb keeps the spawner on set A in these draws, so no closing piece
		// appears.
		spawner.roadTypeProb = 1000000;
		Player.Frame();
		// An opening piece at the spawner's z 100, then seven middle pieces 10 apart: A open 100,
		// A road 110 up to 170.
		string[] expected = Enumerable.Range(0, 8).Select(i => (i == 0 ? "A open " : "A road ") + (100 + 10 * i)).ToArray();
		Assert.Equal(expected, Laid());
		spawner.gameObject.SendMessage("NextSpawn");
		// The next piece lands at 180 and nextPos moves one piece length on, to 190.
		Assert.Equal("A road 180", Laid().Last());
		Assert.Equal(190, spawner.nextPos.z);
	}

	[Fact]
	public void AClosingPieceSwitchesTheTypeAndTheNextPieceOpens()
	{
		RoadSpawner spawner = Roads();
		Player.Frame();
		// Two sets and a chance of 1 make a switch possible on the next draw.
		spawner.roadsTypeNumber = 2;
		spawner.roadTypeProb = 1;
		int seed = 0;
		// Finds the first seed whose first Range(0, 2) draw is 1, then reseeds with it so the
		// spawner's draws start from that sequence.
		for (Random.seed = seed; Random.Range(0, 2) != 1; Random.seed = ++seed)
		{
		}
		Random.seed = seed;
		spawner.gameObject.SendMessage("NextSpawn");
		// The switch lays set A's closing piece at 180 and loads set B, whose opening piece comes
		// next.
		Assert.Equal("A close 180", Laid().Last());
		Assert.Equal("B open", spawner.currentTypeRoad[0].name);
		spawner.roadTypeProb = 1000000;
		spawner.gameObject.SendMessage("NextSpawn");
		spawner.gameObject.SendMessage("NextSpawn");
		// Skip(9) passes the eight opening pieces and A close 180.
		Assert.Equal(new[] { "B open 190", "B road 200" }, Laid().Skip(9));
	}

	[Fact]
	public void SpawnersPlacePickupsThatGiveLifeOrLeaveUnseen()
	{
		GameObject life = Prefab("Life", "Life");
		// Visible renderers keep the copies alive until the visibility check at the end.
		life.AddComponent<Renderer>().isVisible = true;
		Life pickup = life.AddComponent<Life>();
		pickup.life = 25;
		pickup.rotationSpeed = 90;
		pickup.visibleTime = 1;
		GameObject ramp = Prefab("Ramp", "Ramp");
		// The ramp's 90 degree turn about y lets the test check that ramp copies keep the prefab's
		// rotation, while life copies turn at rotationSpeed.
		ramp.transform.Rotate(new Vector3(0, 90, 0));
		ramp.AddComponent<Renderer>().isVisible = true;
		ramp.AddComponent<RampLife>().visibleTime = 1;
		GameObject[] points = { At("left", -3, 50), At("right", 3, 50) };
		LifesSpawner lifes = new GameObject("LifesSpawner").AddComponent<LifesSpawner>();
		lifes.spawPoints = points;
		lifes.carsArr = new[] { life };
		lifes.carsProb = new[] { 100 };
		lifes.timeSpawnLimit = 2;
		RampSpawner ramps = new GameObject("RampSpawner").AddComponent<RampSpawner>();
		ramps.spawPoints = points;
		ramps.rampArr = new[] { ramp };
		ramps.rampsProb = new[] { 100 };
		ramps.timeSpawnLimit = 1;
		// Ten frames of 0.25 s make 2.5 s; with limits of 2 s and 1 s the test expects one life
		// and two ramps, each at a spawn point.
		for (int i = 0; i < 10; i++)
			Player.Frame(0.25f);

		GameObject[] lifeCopies = GameObject.FindGameObjectsWithTag("Life");
		GameObject[] rampCopies = GameObject.FindGameObjectsWithTag("Ramp");
		Assert.Single(lifeCopies);
		Assert.Equal(2, rampCopies.Length);
		Assert.All(lifeCopies.Concat(rampCopies), c => Assert.Contains(c.transform.position, points.Select(p => p.transform.position)));
		Assert.Equal(ramp.transform.rotation, rampCopies[0].transform.rotation);
		Assert.NotEqual(Quaternion.identity, lifeCopies[0].transform.rotation);
		// The life spawner's limit is expected to shrink below its starting 2 once it has spawned.
		Assert.True(lifes.timeSpawnLimit < 2);

		GameObject car = new GameObject("Car");
		RacingCore core = car.AddComponent<RacingCore>();
		GameObject body = new GameObject("Body");
		body.transform.parent = car.transform;
		body.tag = "Player";
		// The trigger comes from the Player-tagged child; the parent car is expected to hear
		// RestoreLife with 25, and the pickup to be gone a frame later.
		lifeCopies[0].SendMessage("OnTriggerEnter", body.AddComponent<Collider>());
		Player.Frame();
		Assert.False(lifeCopies[0]);
		Assert.Equal(new[] { "RestoreLife 25" }, core.heard);

		// With the ramp spawner disabled no new copies come; 1.25 s unseen passes visibleTime 1,
		// so only the invisible copy is removed.
		ramps.enabled = false;
		rampCopies[0].renderer.isVisible = false;
		for (int i = 0; i < 5; i++)
			Player.Frame(0.25f);
		Assert.False(rampCopies[0]);
		Assert.True(rampCopies[1]);
	}

	[Fact]
	public void SpawnersChooseByCumulativeChancesAndFallBackToTheFirst()
	{
		GameObject[] kinds = { Prefab("first"), Prefab("second") };
		LifesSpawner lifes = new GameObject("LifesSpawner").AddComponent<LifesSpawner>();
		lifes.carsArr = kinds;
		// The chances act as cumulative bounds on a roll of 1 to 100: up to 30 picks the first
		// kind, 31 to 60 the second, and above 60 falls back to the first.
		lifes.carsProb = new[] { 30, 60 };
		RampSpawner ramps = new GameObject("RampSpawner").AddComponent<RampSpawner>();
		ramps.rampArr = kinds;
		ramps.rampsProb = new[] { 30, 60 };
		HashSet<int> bands = new HashSet<int>();
		for (int seed = 0; seed < 100; seed++)
		{
			Random.seed = seed;
			// Range excludes 101, so rolls run from 1 to 100; for example 45 expects the second
			// kind and 75 the first.
			int roll = Random.Range(1, 101);
			bands.Add(roll <= 30 ? 0 : roll <= 60 ? 1 : 2);
			GameObject expected = roll > 30 && roll <= 60 ? kinds[1] : kinds[0];
			// Reseeding before each call gives SelectCar and SelectRamp the same first draw as the
			// roll above.
			Random.seed = seed;
			lifes.SelectCar();
			Assert.Same(expected, lifes.nextSpawn);
			Random.seed = seed;
			ramps.SelectRamp();
			Assert.Same(expected, ramps.nextSpawn);
		}
		// All three bands turning up shows the hundred seeds reached every branch, the fallback
		// included.
		Assert.Equal(3, bands.Count);
	}

	// The race scene's game state with its coin digits, car, input, exit manager and game over screen.
	GameState state;
	ShowCoinsNumber coins;
	RacingCore input;
	ExitManager exit;
	GameOverManagerOld over;
	GameObject car;

	void Race()
	{
		coins = new GameObject("ShowCoinsNumber").AddComponent<ShowCoinsNumber>();
		coins.guiTextureObj = Prefab("digit").AddComponent<GUITexture>();
		coins.numbersTexture = Showroom.digits;
		coins.unitsCoins = new int[5];
		coins.rappLargSchermo = 0.03f;
		car = new GameObject("Car");
		GameObject body = new GameObject("Body");
		body.transform.parent = car.transform;
		body.tag = "Player";
		input = At("Steering", 0.1f, 0).AddComponent<RacingCore>();
		exit = new GameObject("ExitManager").AddComponent<ExitManager>();
		exit.adsRunningObj = new GameObject("Ads");
		over = new GameObject("GameOver").AddComponent<GameOverManagerOld>();
		// Ten doubling rewards, one per milestone tier; the milestone tests sum their expected
		// payouts from this list.
		over.coinsReward = new[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512 };
		GameObject[] items = new GameObject[9];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = new GameObject("item " + i);
			// The game over items start inactive, so the staged reveal can be seen turning them
			// on.
			items[i].active = false;
		}
		over.gameOverTextureObj = items[0];
		over.coinsTextureObj = items[1];
		over.coinsNumbersTextureObj = items[2];
		over.distanceTextureObj = items[3];
		over.distanceNumbersTextureObj = items[4];
		over.scoreTextureObj = items[5];
		over.scoreNumbersTextureObj = items[6];
		over.menuTextureObj = items[7];
		over.restartTextureObj = items[8];
		state = new GameObject("GameState").AddComponent<GameState>();
		state.coinsDisplayerObj = coins.gameObject;
		state.exitManagerObj = exit.gameObject;
		state.gameOverObj = over.gameObject;
		state.inputGUI = new[] { input.gameObject };
		// One frame lets every component start with these links in place.
		Player.Frame();
	}

	string Digits()
	{
		// Reads the five digit slots, highest first, as a string such as 00120.
		return Showroom.Read(coins.tensOfThousands, coins.thousand, coins.hundreds, coins.tens, coins.unit);
	}

	[Fact]
	public void ARunCountsItsCoinsOnFiveDigitsAndSavesTheTotal()
	{
		Race();
		Assert.Equal("00000", Digits());
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("DestroyOnGameOver").Length);
		// 0.15 s is enough for GameState to find the car, as the next check expects.
		Wait(0.15f);
		Assert.Same(car, state.playerCarObj);

		state.gameObject.SendMessage("AddCoins", 120);
		Assert.Equal(120, state.currentCoins);
		// TotalCoins is saved on each AddCoins; 5120 after 120 coins shows it stood at 5000 before
		// the run.
		Assert.Equal(5120, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("00120", Digits());
		state.gameObject.SendMessage("AddCoins", 200000);
		// The display caps at 99999 once the count needs more than five digits.
		Assert.Equal("99999", Digits());
		state.gameObject.SendMessage("AddNearbyCar");
		Assert.Equal(1, state.nearbyCars);
	}

	[Fact]
	public void GameOverSavesTheRunScoresItAndRevealsTheScreenInSteps()
	{
		PlayerPrefs.SetInt("LatestDistance", 1239);
		Race();
		state.gameObject.SendMessage("AddCoins", 56);
		for (int i = 0; i < 3; i++)
			state.gameObject.SendMessage("AddNearbyCar");
		state.gameObject.SendMessage("GameOver");

		// Game over moves the steering input to y -5000 and sends it GameOver once.
		Assert.Equal(-5000, input.transform.position.y);
		Assert.Equal(new[] { "GameOver" }, input.heard);
		Assert.Equal(56, PlayerPrefs.GetInt("LatestCoins"));
		Assert.Equal(56, PlayerPrefs.GetInt("MaxCollectedCoins"));
		Assert.Equal(56, PlayerPrefs.GetInt("TotalCollectedCoins"));
		Assert.Equal(3, PlayerPrefs.GetInt("MaxNearbyCars"));
		Assert.Equal(3, PlayerPrefs.GetInt("TotalNearbyCars"));
		Assert.Equal(5056, PlayerPrefs.GetInt("TotalCoins"));
		// Coins sent after game over are ignored, so the digits stay at 56.
		state.gameObject.SendMessage("AddCoins", 10);
		Assert.Equal("00056", Digits());

		// The score, the dim ambient light and the removal of the ads object follow 0.15 s after
		// game over.
		Wait(0.15f);
		Assert.Equal(129, PlayerPrefs.GetInt("LatestScore"));
		Assert.Equal(129, PlayerPrefs.GetInt("MaxScore"));
		Assert.Equal(new Color(0.2f, 0.2f, 0.2f, 1), RenderSettings.ambientLight);
		Assert.True(exit.gameOver);
		Assert.False(exit.adsRunningObj);

		// At 0.9 s the road objects are cleared and only the first screen item shows; the coins
		// items appear by 1.4 s and the last ones by 2.9 s.
		Wait(0.75f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("DestroyOnGameOver"));
		Assert.True(over.gameOverTextureObj.active);
		Assert.False(over.coinsTextureObj.active);
		Wait(0.5f);
		Assert.True(over.coinsTextureObj.active && over.coinsNumbersTextureObj.active);
		Assert.False(over.distanceTextureObj.active);
		Wait(1.5f);
		Assert.True(over.scoreNumbersTextureObj.active && over.menuTextureObj.active && over.restartTextureObj.active);
	}

	[Fact]
	public void GameOverKeepsRecordsUnlessBeatenAndHappensOnce()
	{
		PlayerPrefs.SetInt("MaxCollectedCoins", 100);
		PlayerPrefs.SetInt("MaxNearbyCars", 10);
		PlayerPrefs.SetInt("MaxScore", 500);
		PlayerPrefs.SetInt("TotalCollectedCoins", 40);
		Race();
		state.gameObject.SendMessage("AddCoins", 56);
		state.gameObject.SendMessage("GameOver");
		Wait(0.15f);
		// A second GameOver is expected to change nothing: TotalCollectedCoins is 40 + 56 = 96,
		// added once, and the input hears GameOver once.
		state.gameObject.SendMessage("GameOver");
		Wait(0.15f);
		// 56 coins, no nearby cars and a score of 5 stay under the saved records, so all three
		// records remain.
		Assert.Equal(100, PlayerPrefs.GetInt("MaxCollectedCoins"));
		Assert.Equal(10, PlayerPrefs.GetInt("MaxNearbyCars"));
		Assert.Equal(5, PlayerPrefs.GetInt("LatestScore"));
		Assert.Equal(500, PlayerPrefs.GetInt("MaxScore"));
		Assert.Equal(96, PlayerPrefs.GetInt("TotalCollectedCoins"));
		Assert.Equal(new[] { "GameOver" }, input.heard);
	}

	[Fact]
	public void GameOverPaysTheMilestonesTheLifetimeTotalsReach()
	{
		// Lifetime totals before the run; the run adds its 56 coins and 3 nearby cars to them
		// before the tiers are checked.
		PlayerPrefs.SetInt("TotalCollectedCoins", 550);
		PlayerPrefs.SetFloat("TotalDistance", 30000);
		PlayerPrefs.SetFloat("TotalJumpHeight", 60);
		PlayerPrefs.SetInt("TotalNearbyCars", 9);
		Race();
		state.gameObject.SendMessage("AddCoins", 56);
		for (int i = 0; i < 3; i++)
			state.gameObject.SendMessage("AddNearbyCar");
		state.gameObject.SendMessage("GameOver");
		Wait(1);
		// Coins 606 and distance 30000 reach tier 5 (1+2+4+8+16), jump height 60 and 12 nearby cars tier 2 (1+2).
		Assert.Equal(5056 + 31 + 31 + 3 + 3, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCollectedCoinsACH"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalDistanceACH"));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalJumpHeightACH"));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalNearbyCarsACH"));
		// With no tier reached for jump distance, its key is expected to stay unwritten.
		Assert.False(PlayerPrefs.HasKey("TotalJumpDistanceACH"));
	}

	[Fact]
	public void TheMilestoneLadderPaysEachNewTierOnce()
	{
		GameOverManagerOld manager = new GameObject("GameOver").AddComponent<GameOverManagerOld>();
		manager.coinsReward = new[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512 };
		PlayerPrefs.SetInt("TotalCollectedCoins", 600);
		PlayerPrefs.SetInt("TotalCoins", 0);
		(int stored, int paid, int written)[] cases = { (4, 16, 5), (6, 0, 5), (10, 0, 10) };
		foreach (var c in cases)
		{
			PlayerPrefs.SetInt("TotalCollectedCoinsACH", c.stored);
			manager.CheckAchievements();
			Assert.Equal(c.paid, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(c.written, PlayerPrefs.GetInt("TotalCollectedCoinsACH"));
			// Reset so that each case's payout is measured on its own.
			PlayerPrefs.SetInt("TotalCoins", 0);
		}
		// From stored tier 8, reaching tier 10 pays both new tiers, 256 + 512, and none of those
		// below.
		PlayerPrefs.SetInt("TotalCollectedCoins", 60000);
		PlayerPrefs.SetInt("TotalCollectedCoinsACH", 8);
		manager.CheckAchievements();
		Assert.Equal(256 + 512, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(10, PlayerPrefs.GetInt("TotalCollectedCoinsACH"));
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeRestartOrQuit()
	{
		PauseMenuManager pause = new GameObject("PauseMenuManager").AddComponent<PauseMenuManager>();
		GamePauseButton pauseButton = Button<GamePauseButton>(0.9f, 0.9f);
		pauseButton.pauseManagerObj = pause.gameObject;
		exit = new GameObject("ExitManager").AddComponent<ExitManager>();
		exit.adsRunningObj = new GameObject("Ads");
		PauseMenuButtons[] buttons = new PauseMenuButtons[3];
		for (int i = 0; i < 3; i++)
		{
			buttons[i] = Button<PauseMenuButtons>(0.5f, 0.2f + 0.3f * i);
			buttons[i].buttonOrder = i;
			buttons[i].pauseManagerObj = pause.gameObject;
			buttons[i].exitManagerObj = exit.gameObject;
			buttons[i].gameObject.active = false;
		}
		pause.objectsToShowOnPause = buttons.Select(b => b.gameObject).ToArray();
		pause.objectsToHideOnPause = new[] { pauseButton.gameObject };
		// Level 2 is what the restart button is expected to reload, seen as "2" in the loads
		// below.
		Application.loadedLevel = 2;
		Player.Frame();

		// The check accepts any timeScale under 0.001, not only zero.
		Player.Tap(pauseButton.guiTexture);
		Assert.True(Time.timeScale < 0.001f);
		Assert.False(pauseButton.gameObject.active);
		Assert.True(buttons.All(b => b.gameObject.active));
		// A frame passes after the pause buttons appear before one is tapped.
		Player.Frame();
		Player.Tap(buttons[0].guiTexture);
		Assert.Equal(1, Time.timeScale);
		Assert.True(pauseButton.gameObject.active);
		Assert.False(buttons[0].gameObject.active);

		// Escape pauses again; the buttons show once a frame has run.
		Player.Key(KeyCode.Escape);
		Player.Frame();
		Assert.True(buttons[1].gameObject.active);
		Player.Frame();
		// Restart reloads level 2 and the third button loads MainMenu; the exit path also destroys
		// the ads object.
		Player.Tap(buttons[1].guiTexture);
		Player.Tap(buttons[2].guiTexture);
		Player.Frame();
		Assert.Equal(new[] { "2", "MainMenu" }, Player.loads);
		Assert.False(exit.adsRunningObj);
	}

	[Fact]
	public void AfterTheRunTheMenuLoadsTheScoreCountsAndTheWebIsChecked()
	{
		HeyzapNewLevel menu = Button<HeyzapNewLevel>(0, 0);
		// Separate insets keep each tap from landing on the other button.
		menu.guiTexture.pixelInset = new Rect(0, 0, 100, 50);
		HeyzapSubmitScoreTest submit = Button<HeyzapSubmitScoreTest>(0, 0);
		submit.guiTexture.pixelInset = new Rect(200, 0, 100, 50);
		exit = new GameObject("ExitManager").AddComponent<ExitManager>();
		Player.Frame();
		Player.Tap(submit.guiTexture);
		// Submitting is expected to set a score of 11 without loading anything.
		Assert.Equal(11, submit.score);
		Assert.Empty(Player.loads);
		Player.Tap(menu.guiTexture);
		Assert.Equal(new[] { "MainMenu" }, Player.loads);

		// The connection lasts only for the using block, and the new ExitManager must report it
		// within FramesUntil's frames.
		using (new Online())
		{
			exit = new GameObject("ExitManager").AddComponent<ExitManager>();
			FramesUntil(() => exit.activeInternet);
		}
	}
}
