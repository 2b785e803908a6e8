// Plays each job of ../shared/JOBS.md through the scenes as the example host builds them, then the
// rules that the jobs rest on.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the state that the constructor builds. Scenes, prefs and script statics
/// are all static, so parallel runs are switched off for the assembly.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Collects everything written to the console, so Lines can count printed lines.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>A new launch: the scripts' statics as a new process has them, nothing stored.</summary>
	public JobTests()
	{
		// For every global-namespace type in the scripts' assembly, each static field that is
		// neither readonly nor const is set to null, which gives value-type fields their default.
		foreach (var type in typeof(GameController).Assembly.GetTypes().Where(t => t.Namespace == null))
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
				field.SetValue(null, null);
		// Host.Start(null) reads no file, so clearing here makes every test a first run.
		PlayerPrefs.DeleteAll();
		// A pause test leaves timeScale and volume changed, so both are put back to 1.
		Time.timeScale = AudioListener.volume = 1;
		Application.quitting = false;
		// Output is redirected before Start, so the lines printed during the menu's first frame
		// are captured.
		Console.SetOut(output);
		Host.Start(null);
	}

	static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Host.Do(command);
	}

	/// <summary>
	/// Find only sees objects that are active in the hierarchy, so this is false when any parent is
	/// hidden.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name) != null;

	/// <summary>
	/// Takes the first match in scene order, inactive objects included, and throws if there is
	/// none.
	/// </summary>
	static T Script<T>() => PlayerLoop.scene.Select(g => g.GetComponent<T>()).First(s => s != null);

	/// <summary>
	/// The object must be active, or Find returns null.
	/// </summary>
	static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	static GameController Game => Script<GameController>();

	/// <summary>
	/// Counts whole lines that equal the given text exactly.
	/// </summary>
	int Lines(string line) => output.ToString().Split('\n').Count(l => l == line);

	/// <summary>From the menu into menu level N, past the cutscene, with button controls.</summary>
	static void Level(int level) => Do($"click MenuManager.Level{level}", "click MenuManager.Go", "click GameController.Skip", "click GameController.selectControls 0");

	/// <summary>
	/// Stays in the pickup zone for 9.1 seconds (455 frames) and then leaves.
	/// </summary>
	static void Pickup() => Do("enter PlayerBody PickupZone", "wait 9.1", "leave PlayerBody PickupZone");

	[Fact]
	public void MenuStartStoresSettingsOnOnTheFirstRunAndLogsTheScreen()
	{
		// The constructor stored nothing, so this reads what the menu's first start wrote:
		// FirstTime 1, Sound 0, Music 0.
		Assert.Equal(new[] { 1, 0, 0 }, new[] { "FirstTime", "Sound", "Music" }.Select(PlayerPrefs.GetInt));
		// GetInt also returns 0 for a missing key, so HasKey is what shows that the zeros were
		// written.
		Assert.True(PlayerPrefs.HasKey("Sound") && PlayerPrefs.HasKey("Music"));
		// musicOnOff0 sits under the hidden settingPanel, so Find misses it even though it is
		// active itself.
		Assert.True(Shown("Mainmenu") && Shown("Environment") && Shown("musicOnOff0") == false);
		Assert.Equal(1, Lines("[analytics] MainMenuLive"));
	}

	[Fact]
	public void MenuStartRestoresLocksScrollAndOffSettingsFromTheStoredFile()
	{
		var file = Path.GetTempFileName();
		File.WriteAllLines(file, new[] { "FirstTime=1", "LockLevel=3", "Music=1", "Sound=1" });
		Host.Start(file);
		File.Delete(file);
		var menu = Script<MenuManager>();
		// With LockLevel 3 stored, the locks of levels 2 to 4 are off and level 5's stays on.
		Assert.Equal(new[] { false, false, false, true }, new[] { menu.lockLevel2, menu.lockLevel3, menu.lockLevel4, menu.lockLevel5 }.Select(l => l.activeSelf));
		Assert.Equal(-702, menu.mytransform.anchoredPosition.x);
		// A stored 1 means off: the second object of the pair shows and the source is disabled.
		Assert.True(menu.musicOnOff[1].activeSelf && !menu.musicOnOff[0].activeSelf && !menu.musicSource.enabled);
		Assert.True(menu.soundOnOff[1].activeSelf && !menu.soundOnOff[0].activeSelf && !menu.buttonsource.enabled);
	}

	[Fact]
	public void MenuStartOpensLevelSelectionWhenBothFlagsAreSet()
	{
		// The flags are set before a second Start, which rebuilds the menu and reads them in its
		// first frame.
		MenuManager.ismainmenu = MenuManager.islevelSelection = true;
		Host.Start(null);
		Assert.True(Shown("LevelSelection") && !Shown("Mainmenu") && !Shown("Environment"));
	}

	[Fact]
	public void SettingsFlipStoreAndShowMusicAndSound()
	{
		var menu = Script<MenuManager>();
		Do("click MenuManager.Option");
		Assert.True(Shown("settingPanel") && !Shown("Mainmenu"));
		Do("click MenuManager.switchMusicStatus", "click MenuManager.switchSoundStatus");
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("Sound")));
		Assert.True(Shown("musicOnOff1") && !Shown("musicOnOff0") && Shown("soundOnOff1") && !Shown("soundOnOff0"));
		Assert.True(!menu.musicSource.enabled && !menu.buttonsource.enabled);
		Do("click MenuManager.switchMusicStatus", "click MenuManager.switchSoundStatus");
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("Sound")));
		Assert.True(Shown("musicOnOff0") && Shown("soundOnOff0") && menu.musicSource.enabled && menu.buttonsource.enabled);
		Do("click MenuManager.BackSetting");
		Assert.True(Shown("Mainmenu") && !Shown("settingPanel"));
	}

	[Fact]
	public void LevelSelectionFillsTheDescriptionAndReturns()
	{
		PlayerPrefs.SetInt("Cash", 7);
		Do("click MenuManager.Play");
		Assert.True(Shown("LevelSelection") && !Shown("Environment"));
		Do("click MenuManager.Level3");
		// Level 3 gives 30 + 15 = 45 seconds ("00:45") for three stars and 90 ("01:30") for two;
		// the stored cash of 7 fills TotalStarstxt.
		Assert.Equal(("00:45", "01:30", "7"), (Text("ThreeStartxt"), Text("TwoStartxt"), Text("TotalStarstxt")));
		Do("click MenuManager.BackDiscription");
		Assert.True(Shown("Mainmenu") && !Shown("discriptionPanel"));
		Do("click MenuManager.Play", "click MenuManager.BackLevel");
		Assert.True(Shown("Mainmenu") && Shown("Environment") && !Shown("LevelSelection"));
		// Across all of these clicks, only one interstitial ad is printed.
		Assert.Equal(1, Lines("[ad] interstitial"));
	}

	[Fact]
	public void GoLoadsTheChosenLevelBehindTheLoadingScreenAndNothingWithoutOne()
	{
		var menu = Script<MenuManager>();
		// With no level chosen, Go neither loads a scene nor shows the loading screen.
		menu.Go();
		Do("wait 0.02");
		Assert.True(Application.loadedLevel == 0 && !menu.loadingScreen.activeSelf);
		// LevelNum 12 is build index 13; LoadLevel only makes a request, and the load happens at
		// the end of the next frame.
		menu.LevelNum = 12;
		menu.Go();
		Assert.True(menu.loadingScreen.activeSelf && !menu.discriptionPanel.activeSelf);
		Do("wait 0.02");
		Assert.Equal((13, "Level12"), (Application.loadedLevel, Application.loadedLevelName));
		Assert.Equal(1, Lines("[analytics] Level12"));
		// Level2 and Level12 are different whole lines, so the earlier output doesn't affect this
		// count.
		Host.Start(null);
		Do("click MenuManager.Level2", "click MenuManager.Go");
		Assert.Equal(1, Lines("[analytics] Level2"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoReturnsAndYesEnds()
	{
		// The key is held for the single frame that follows the command.
		Do("key escape");
		Assert.True(Shown("QuitDialodge") && !Shown("Mainmenu"));
		Do("click MenuManager.No");
		Assert.True(Shown("Mainmenu") && !Shown("QuitDialodge"));
		Assert.Equal(1, Lines("[ad] interstitial"));
		Do("key escape");
		// Yes sets Application.quitting, so this command returns false.
		Assert.False(Host.Do("click MenuManager.Yes"));
	}

	[Fact]
	public void LinksOpenTheStorePages()
	{
		Do("click MenuManager.Rateus", "click MenuManager.Game1", "click MenuManager.Game2", "click MenuManager.Game3");
		Assert.Equal(1, PlayerPrefs.GetInt("isttime"));
		// Each of the four buttons prints one line that opens a store page.
		Assert.Equal(4, output.ToString().Split('\n').Count(l => l.StartsWith("[open] https://play.google.com/store/apps/details?id=")));
	}

	[Fact]
	public void GarageButtonLoadsTheGarage()
	{
		Do("click MenuManager.Garage");
		Assert.Equal((1, "Garage"), (Application.loadedLevel, Application.loadedLevelName));
	}

	[Fact]
	public void GarageBrowsesWithStatBarsFillingOverHalfASecond()
	{
		// Option 3 moves to the next vehicle, from the Taxi at index 0 to the Jeep at index 1.
		Do("click MenuManager.Garage", "click GarageScript.carSelectionOptions 3");
		Assert.Equal(("Jeep", "6"), (Text("vehicleNameText"), Text("vehiclePricePlaceHolder")));
		Assert.True(Shown("vehicles1") && !Shown("vehicles0") && Shown("buyButton"));
		var garage = Script<GarageScript>();
		// 0.26 seconds is 13 frames, about half of the half second, so the bar holds about half of
		// its 0.65 target.
		Do("wait 0.26");
		Assert.Equal(0.325f, garage.Damageimage.fillAmount, 0.02f);
		Do("wait 1");
		Assert.Equal(0.65f, garage.Damageimage.fillAmount, 0.02f);
		Assert.Equal(0.55f, garage.Aimimage.fillAmount, 0.02f);
		Assert.Equal(0.7f, garage.Distanceimage.fillAmount, 0.02f);
	}

	[Fact]
	public void BuyingTakesThePriceOrShowsTheLessCashMessageForSevenSeconds()
	{
		PlayerPrefs.SetInt("Cash", 6);
		// A cash of 6 buys the Jeep at 6, leaving 0 and storing "Vehicle 1" as 1; the Van at 12
		// can't then be bought.
		Do("click MenuManager.Garage", "click GarageScript.carSelectionOptions 3", "click GarageScript.buyVehicle");
		Assert.Equal((1, 0, "0"), (PlayerPrefs.GetInt("Vehicle 1"), PlayerPrefs.GetInt("Cash"), Text("cashPlaceHolder")));
		Assert.True(!Shown("buyButton") && Shown("OkButton"));
		Do("click GarageScript.carSelectionOptions 3", "click GarageScript.buyVehicle");
		Assert.Equal((0, "Not enough cash"), (PlayerPrefs.GetInt("Vehicle 2"), Text("displayMessageText")));
		// The message still shows at 6.9 seconds and is gone by 7.1.
		Do("wait 6.9");
		Assert.True(Shown("displayMessageText"));
		Do("wait 0.2");
		Assert.False(Shown("displayMessageText"));
	}

	[Fact]
	public void SelectingAnOwnedVehicleReturnsToLevelSelectionAndTheLevelSpawnsIt()
	{
		PlayerPrefs.SetInt("Vehicle 2", 1);
		// Option 2 steps back and wraps from the Taxi to the owned Van; option 1 selects it,
		// storing SelectedVehicle 2.
		Do("click MenuManager.Garage", "click GarageScript.carSelectionOptions 2", "click GarageScript.carSelectionOptions 1");
		Assert.True(Application.loadedLevel == 0 && Shown("LevelSelection"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedVehicle"));
		Level(1);
		Assert.Equal("Van", GameObject.FindWithTag("Player").name);
	}

	[Fact]
	public void SelectingAVehicleNotOwnedShowsTheMessageAndMenuReturns()
	{
		// Nothing is stored as bought, so selecting the first vehicle shows the message and the
		// garage stays loaded.
		Do("click MenuManager.Garage", "click GarageScript.carSelectionOptions 1");
		Assert.Equal((1, "Buy this vehicle first"), (Application.loadedLevel, Text("displayMessageText")));
		Do("click GarageScript.Menu");
		Assert.True(Application.loadedLevel == 0 && Shown("Mainmenu") && !Shown("LevelSelection"));
		Assert.Equal(1, Lines("[ad] interstitial"));
	}

	[Fact]
	public void LevelStartSpawnsTheCarShowsTheCutsceneThenTheControlDialog()
	{
		// The stored cash of 5 is copied to Score when the level starts.
		PlayerPrefs.SetInt("Cash", 5);
		Do("click MenuManager.Level1", "click MenuManager.Go");
		var game = Game;
		Assert.Equal(("Taxi", game.IntsPoint.position), (game.car.name, game.car.transform.position));
		Assert.True(Shown("CutScenePanel") && !Shown("controlDialogue"));
		Assert.Equal(5, PlayerPrefs.GetInt("Score"));
		// The cutscene still shows at 11.9 seconds; by 12.1 it has given way to the control
		// dialog.
		Do("wait 11.9");
		Assert.True(Shown("CutScenePanel"));
		Do("wait 0.2");
		Assert.True(Shown("controlDialogue") && !Shown("CutScenePanel"));
		// objectiveElements[0] is destroyed, so it is gone from the scene list.
		Assert.DoesNotContain(game.objectiveElements[0], PlayerLoop.scene);
		Assert.True(game.bgMusic.enabled && game.bgMusic.loop && game.bgMusic.isPlaying);
	}

	[Fact]
	public void StoredMusicOffMutesTheLevel()
	{
		// A stored Music value of 1 means off, so the level sets the volume to 0 and disables its
		// music.
		PlayerPrefs.SetInt("Music", 1);
		Level(1);
		Assert.True(AudioListener.volume == 0 && !Game.bgMusic.enabled && !Game.bgMusic.isPlaying);
	}

	[Fact]
	public void ControlChoiceSetsTheSteeringShowsTheControlsAndStartsPlay()
	{
		var settings = RCC_Settings.Instance;
		// Choice 1 selects the wheel, 2 the accelerometer, and any other value (7 here) neither;
		// 0, used by Level, is the buttons.
		Do("click MenuManager.Level1", "click MenuManager.Go", "click GameController.Skip", "click GameController.selectControls 1");
		Assert.True(Shown("Game_Play") && Shown("controls0") && Shown("controls1") && !Shown("controlDialogue"));
		Assert.Equal((false, true), (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
		Do("click GameController.selectControls 2");
		Assert.Equal((true, false), (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
		Do("click GameController.selectControls 7");
		Assert.Equal((false, false), (settings.useAccelerometerForSteering, settings.useSteeringWheelForSteering));
	}

	[Fact]
	public void TimerCountsOnlyPlayAndPaysStarsByIt()
	{
		// 13 seconds reaches the control dialog, and the next 5 pass without a choice, so the
		// timer stays at 0.
		Do("click MenuManager.Level1", "click MenuManager.Go", "wait 13", "wait 5");
		Assert.Equal(0, Game.presentLevelTimer);
		Do("click GameController.selectControls 0", "wait 3.5");
		Assert.InRange(Game.presentLevelTimer, 3, 4);
		Assert.Matches("^00:0[23]$", Text("gameTime"));
		// About 73.5 seconds of play plus the roughly 4 seconds of parking exceed level 1's 70 for
		// two stars, so only one star shows and the cash is 1.
		Do("wait 70", "enter PlayerBody ParkingZone", "wait 7");
		Assert.Equal(1, PlayerPrefs.GetInt("Cash"));
		Assert.True(Shown("stars0") && !Shown("stars1"));
		Assert.Matches("^01:1[6-9]$", Text("levelClearTime"));
	}

	[Fact]
	public void ParkingFillsAtLowSpeedPausesWhenFasterAndResetsOnLeaving()
	{
		Level(1);
		var image = Game.parkingimage.GetComponent<Image>();
		// The enter frame plus 1.98 seconds makes 100 frames, or 2 seconds, and gives half a fill,
		// so parking takes about 4 seconds.
		Do("enter PlayerBody ParkingZone", "wait 1.98");
		Assert.Equal(0.5f, image.fillAmount, 0.01f);
		// Speed 1.5 holds the fill while speed 1 lets it run; leaving resets the timer, the fill
		// and the image.
		Do("drive 1.5", "wait 1");
		Assert.Equal(0.5f, image.fillAmount, 0.01f);
		Do("leave PlayerBody ParkingZone");
		Assert.True(Script<ParkingScirpt>().timer == 0 && image.fillAmount == 0 && !Shown("parkingimage"));
		// With 3.92 seconds in the zone the level isn't cleared yet; by 4.12 seconds it is, and
		// the car is disabled.
		Do("drive 1", "enter PlayerBody ParkingZone", "wait 3.9");
		Assert.False(GameController.islevelCleared);
		Do("wait 0.2");
		Assert.True(GameController.islevelCleared && !Game.car.GetComponent<RCC_CarControllerV3>().enabled);
	}

	[Fact]
	public void PickupFreezesCarAndUiWhileThePassengerWalksAboardThenShowsTheNextZone()
	{
		Level(2);
		var camera = GameObject.Find("MainCamera");
		var car = Game.car.GetComponent<RCC_CarControllerV3>();
		// After 4 seconds the play UI, the arrows and the zone's markers are hidden, the car is
		// disabled, and the camera is off and sits at ParkingCam.
		Do("enter PlayerBody PickupZone", "wait 4");
		Assert.True(!Shown("Game_Play") && !Shown("Arrows") && !Shown("PickupZoneMarker1") && !car.enabled);
		Assert.Equal((false, Position("ParkingCam")), (camera.GetComponent<RCC_Camera>().enabled, camera.transform.position));
		Do("wait 3");
		Assert.False(Shown("Passenger"));
		// By 9.1 seconds the drop zone, cp2 and the controls are back, and "Reached" has been
		// printed once.
		Do("wait 2.1");
		Assert.True(Shown("DropZone") && Shown("cp2") && Shown("Game_Play") && Shown("Arrows") && car.enabled && camera.GetComponent<RCC_Camera>().enabled);
		Assert.Equal(1, Lines("Reached"));
	}

	[Fact]
	public void DropOffSendsThePassengerWalkingAwayAndClearsTheLevel()
	{
		Level(2);
		Pickup();
		var camera = GameObject.Find("MainCamera").transform;
		// 4.1 seconds after entering the drop zone the camera sits at ParkingCam and the
		// passenger's Walk bool is set.
		Do("enter PlayerBody DropZone", "wait 4.1");
		var passenger = GameObject.Find("Passenger").transform;
		Assert.Equal(Position("ParkingCam"), camera.position);
		Assert.True(passenger.GetComponent<Animator>().GetBool("Walk"));
		var start = passenger.position;
		Do("wait 1");
		// Over one second the passenger moves 1 unit and ends farther from PlayerBody than where
		// it started.
		Assert.Equal(1, Vector3.Distance(start, passenger.position), 0.01f);
		Assert.True(Vector3.Distance(start, Position("PlayerBody")) < Vector3.Distance(passenger.position, Position("PlayerBody")));
		Do("wait 0.9");
		Assert.True(GameController.islevelCleared);
		Assert.Equal(Position("BackCamera"), camera.position);
		Do("wait 2.1");
		Assert.True(Shown("Level_ClearedDialodge"));
	}

	[Fact]
	public void LevelClearShowsTimeStarsAndCashAndUnlocksTheNextLevel()
	{
		Level(2);
		Pickup();
		// Menu level 2 gives 40 seconds for three stars; a clear in 15 to 19 seconds earns all
		// three stars and 3 cash, and LockLevel becomes 2.
		Do("enter PlayerBody DropZone", "wait 10");
		Assert.True(Shown("Level_ClearedDialodge") && Shown("stars0") && Shown("stars1") && Shown("stars2"));
		Assert.Equal((3, 2), (PlayerPrefs.GetInt("Cash"), PlayerPrefs.GetInt("LockLevel")));
		Assert.Matches("^00:1[5-9]$", Text("levelClearTime"));
		Assert.Equal(1, Lines("[sound] winningSound"));
		Do("click GameController.next");
		// next returns to the menu, where level 3 is unlocked and level 4 is still locked.
		Assert.True(!Script<MenuManager>().lockLevel3.activeSelf && Script<MenuManager>().lockLevel4.activeSelf);
	}

	[Fact]
	public void EvenClearsAskForARatingUntilRated()
	{
		// Sets the static levelCount, restarts the level and clears it at the endpoint, leaving
		// 2.1 seconds for the dialogs.
		void Clear(int before)
		{
			GameController.levelCount = before;
			Do("click GameController.restart", "click GameController.Skip", "click GameController.selectControls 0", "enter Taxi Endpoint", "wait 2.1");
		}
		Level(1);
		Clear(1);
		Assert.True(Shown("Rateus_Panel") && !Shown("Level_ClearedDialodge"));
		Do("click GameController.NOtNow");
		Assert.True(!Shown("Rateus_Panel") && Shown("Level_ClearedDialodge"));
		Clear(1);
		Do("click GameController.RateUs");
		Assert.True(PlayerPrefs.HasKey("isttime") && !Shown("Rateus_Panel") && Shown("Level_ClearedDialodge"));
		// The third clear comes after RateUs stored isttime and shows the cleared dialog without
		// the rating panel.
		Clear(3);
		Assert.True(!Shown("Rateus_Panel") && Shown("Level_ClearedDialodge"));
	}

	[Fact]
	public void EndpointStopsTheCarShowsParticlesFreezesTheBodyAndClears()
	{
		Level(1);
		var car = Game.car;
		// Entering the endpoint sets the speed to 0 and clears the level at once.
		Do("drive 5", "enter Taxi Endpoint");
		Assert.Equal(0, car.GetComponent<RCC_CarControllerV3>().speed);
		Assert.True(Shown("Particles") && !GameObject.Find("MainCamera").GetComponent<RCC_Camera>().enabled && GameController.islevelCleared);
		// The particles are gone after 1 second; the body is frozen between 1 and 1.5 seconds, and
		// the dialog shows by 2.5.
		Do("wait 1");
		Assert.False(Shown("Particles"));
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Do("wait 0.5");
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
		Do("wait 1");
		Assert.True(Shown("Level_ClearedDialodge"));
	}

	[Fact]
	public void GameOverTriggerShowsTheDialogAndPlaysTheFailSoundOnce()
	{
		Level(1);
		Do("enter PlayerBody GameOver", "wait 2.1");
		Assert.True(Shown("Game_overDialodge") && !Shown("Game_Play") && !GameObject.Find("MainCamera").GetComponent<RCC_Camera>().enabled);
		// A second GameOver call doesn't print the fail sound again.
		Game.GameOver();
		Assert.Equal(1, Lines("[sound] FailedClip"));
	}

	[Fact]
	public void PauseNearlyStopsTimeAndMutesAndResumeRestores()
	{
		Level(1);
		// Pausing prints one video-ad line, and the timer doesn't move over the next 5 seconds.
		Do("wait 1.5", "click GameController.Pause");
		Assert.True(Time.timeScale < 0.001f && AudioListener.volume == 0 && Shown("PausePanel") && !Shown("Game_Play"));
		Assert.Equal(1, Lines("[ad] video"));
		float timer = Game.presentLevelTimer;
		Do("wait 5");
		Assert.Equal(timer, Game.presentLevelTimer);
		Do("click GameController.Resume");
		Assert.True(Time.timeScale == 1 && AudioListener.volume == 1 && Game.bgMusic.enabled && Shown("Game_Play") && !Shown("PausePanel"));
	}

	[Fact]
	public void LeavingALevelGoesWhereTheButtonSays()
	{
		// Menu level 3 is build index 4; restart loads that index again with a new controller,
		// while next goes to level selection.
		Level(3);
		var first = Game;
		Do("click GameController.restart");
		Assert.True(Application.loadedLevel == 4 && Game != first);
		Do("click GameController.next");
		Assert.True(Application.loadedLevel == 0 && Shown("LevelSelection"));
		Level(3);
		Do("click GameController.Menu");
		Assert.True(Application.loadedLevel == 0 && Shown("Mainmenu") && !Shown("LevelSelection"));
		Level(3);
		Do("click GameController.Garage");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SceneryAnimatesMarksTheCheckpointFacesTheEndAndHidesTheTeleporter()
	{
		Level(1);
		var bystander = GameObject.Find("Bystander").GetComponent<Animator>();
		Do("wait 2");
		// Assert.Contains with a predicate passes if at least one idle bool is true; Single then
		// requires exactly one.
		Assert.Contains(new[] { "Idle1", "Idle2", "Idle3" }, bystander.GetBool);
		Do("wait 60");
		Assert.Single(new[] { "Idle1", "Idle2", "Idle3" }, bystander.GetBool);
		Do("enter PlayerBody ParkingZone", "wait 6");
		Assert.True(bystander.GetBool("Bool"));
		// While parking, the Checkpoint object has moved to cp1.
		Assert.Equal(Position("cp1"), Position("Checkpoint"));
		var arrow = Game.Arrows.transform;
		var toEnd = Position("EndPoints") - arrow.position;
		// The arrow's forward direction matches the unit vector toward EndPoints to 3 decimal
		// places.
		Assert.Equal(0, Vector3.Distance(arrow.rotation * Vector3.forward, toEnd * (1 / Vector3.Distance(toEnd, default))), 3);
		Do("enter Taxi TeleporterTrigger");
		Assert.False(Shown("Teleporter"));
	}

	[Fact]
	public void BrowsingWrapsAroundBothWays()
	{
		// Option 2 wraps from the Taxi back to the Van, and option 3 wraps from the Van to the
		// Taxi.
		Do("click MenuManager.Garage", "click GarageScript.carSelectionOptions 2");
		Assert.Equal((2, "Van"), (GarageScript.vehicleCounter, Text("vehicleNameText")));
		Do("click GarageScript.carSelectionOptions 3");
		Assert.Equal((0, "Taxi"), (GarageScript.vehicleCounter, Text("vehicleNameText")));
		Assert.True(Shown("vehicles0") && !Shown("vehicles2"));
	}

	[Fact]
	public void StarsAndCashFollowTheThresholdsInclusively()
	{
		Do("click MenuManager.Level1", "click MenuManager.Go");
		// Level 1 pays 3 cash at exactly 35 seconds, 2 at exactly 70 and 1 at 71, so both
		// thresholds count as reached.
		foreach (var (time, cash) in new[] { (35f, 3), (70f, 2), (71f, 1) })
		{
			Do("click GameController.restart");
			// The cash is zeroed after each restart, so each LevelClear pays from 0.
			PlayerPrefs.SetInt("Cash", 0);
			Game.presentLevelTimer = time;
			Game.LevelClear();
			Assert.Equal(cash, PlayerPrefs.GetInt("Cash"));
		}
	}

	[Fact]
	public void EachSceneUnlocksByItsNameOnItsFirstClearOnly()
	{
		// Menu level 5 is build index 6, named "Level2" in the names table; its first clear stores
		// 5, level 1 then stores 1, and clearing level 5 again leaves 1.
		foreach (var (level, lockLevel) in new[] { (5, 5), (1, 1), (5, 1) })
		{
			Level(level);
			Do("enter Taxi Endpoint", "wait 2.1", "click GameController.Menu");
			Assert.Equal(lockLevel, PlayerPrefs.GetInt("LockLevel"));
		}
	}
}
