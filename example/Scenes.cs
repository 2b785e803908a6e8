// The game's scenes as the scene files would hold them, built in code for the console host: each
// script on its own object, with every field that it uses set and the tags and names it looks up.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene's objects in code and returns its name; PlayerLoop.loader calls Build on every
/// load.
/// </summary>
public static class Scenes
{
	/// <summary>Scene names by build index; index N+1 holds menu level N.</summary>
	static readonly string[] names = { "Menu", "Garage", "Level1", "Level3", "Level5", "Level7", "Level2", "Level4", "Level6", "Level8", "Level9", "Level10", "Level11", "Level12" };

	/// <summary>Seconds of play for three stars in menu level N; twice that gives two.</summary>
	public static int ThreeStars(int level) => 30 + 5 * level;

	/// <summary>
	/// Index 0 is the menu, 1 the garage, and any other index a level, so Build(2) builds a level
	/// and returns "Level1".
	/// </summary>
	public static string Build(int index)
	{
		if (index == 0) Menu();
		else if (index == 1) Garage();
		else Level(index);
		return names[index];
	}

	static void Menu()
	{
		var menu = Script<MenuManager>("MenuManager");
		menu.soundOnOff = new GameObject[2];
		menu.musicOnOff = new GameObject[2];
		// Menu level N shows 2 × (30 + 5N) and 30 + 5N seconds, so level 3 gives "01:30" and
		// "00:45".
		menu.TwoStarsTime = Enumerable.Range(1, 12).Select(level => Clock(2 * ThreeStars(level))).ToArray();
		menu.threeStartime = Enumerable.Range(1, 12).Select(level => Clock(ThreeStars(level))).ToArray();
		// Fill must come after the arrays are sized and before Under and Hide, which use the
		// objects it makes.
		Fill(menu);
		// Under matches by prefix, so "lockLevel" moves every field whose name starts with it.
		Under(menu, "LevelSelection", "lockLevel");
		Under(menu, "settingPanel", "soundOnOff", "musicOnOff");
		Under(menu, "discriptionPanel", "ThreeStartxt", "TwoStartxt", "DisCriptionTxt", "TotalStarstxt");
		Hide(menu.settingPanel, menu.LevelSelection, menu.Loading, menu.QuitDialodge, menu.loadingScreen, menu.discriptionPanel, menu.soundOnOff[1], menu.musicOnOff[1]);
		Script<GoogleAnalytics>("GoogleAnalytics");
	}

	static void Garage()
	{
		var garage = Script<GarageScript>("GarageScript");
		garage.vehicles = new GameObject[3];
		garage.vehicleNames = new[] { "Taxi", "Jeep", "Van" };
		garage.vehiclePrices = new[] { "0", "6", "12" };
		garage.lessCashMessage = "Not enough cash";
		garage.selectVehicleMessage = "Buy this vehicle first";
		Fill(garage);
		// Fill gave this GameObject field a bare object, so the Text the script writes to is added
		// here.
		garage.displayMessageText.AddComponent<Text>();
		Hide(garage.displayMessageText);
	}

	static void Level(int index)
	{
		var game = Script<GameController>("GameController");
		// Car takes each car out of the scene, so only a copy that the level makes shows up.
		game.Cars = new[] { Car("Taxi"), Car("Jeep"), Car("Van") };
		game.controls = new GameObject[2];
		game.objectiveElements = new GameObject[2];
		game.stars = new GameObject[3];
		// The build index is the menu level plus one: index 2 is menu level 1, with 35 seconds for
		// three stars and 70 for two.
		game.Three_Stars = ThreeStars(index - 1);
		game.TwoStars = 2 * game.Three_Stars;
		// car is skipped so that it stays null for the level to set, rather than getting a
		// filled-in object.
		Fill(game, "car");
		Under(game, "Level_ClearedDialodge", "stars", "levelClearTime");
		Under(game, "CutScenePanel", "objectiveElements");
		Under(game, "Game_Play", "controls", "gameTime");
		game.parkingimage.AddComponent<Image>();
		game.Arrows.AddComponent<lookAt>();
		Hide(game.controls.Concat(game.stars).Append(game.controlDialogue).Append(game.parkingimage).ToArray());

		Tagged("MainCamera", "MainCamera", default).AddComponent<RCC_Camera>();
		Tagged("ParkingCam", "ParkingCam", new Vector3(5, 5, -5));
		Tagged("BackCamera", "BackCamera", new Vector3(0, 3, -8));
		Tagged("girlPoint", "girlPoint", new Vector3(2, 0, 0));
		Tagged("Particles", "Paritcles", default);
		Tagged("EndPoints", "endPoints", new Vector3(20, 0, 60));
		// Endpoint gets a Collider so that enter and leave accept it; EndPoints has none.
		Tagged("Endpoint", "Endpoint", new Vector3(20, 0, 60)).AddComponent<Collider>();
		// Checkpoints cp1 to cp3 lie along z at 15, 30 and 45.
		for (int i = 1; i <= 3; i++)
			Tagged("cp" + i, "Untagged", new Vector3(0, 0, 15 * i));
		var checkpoint = Script<TriggerPoint>("Checkpoint");
		checkpoint.cpoints = new GameObject[3];
		Script<PeopleScript>("Bystander").gameObject.AddComponent<Animator>();
		Passenger(new Vector3(0, 0, 4));
		Trigger<GameOverScript>("GameOver");
		Trigger<TeleporterScript>("TeleporterTrigger").teleporter = new GameObject("Teleporter");

		// Build index 2 (menu level 1) gets a single ParkingZone; every other level gets a pickup
		// zone and a drop zone.
		if (index == 2)
		{
			Zone("ParkingZone", game);
			return;
		}
		var pickup = Zone("PickupZone", game);
		var drop = Zone("DropZone", game);
		pickup.isparking = pickup.iscallarrow = true;
		pickup.triggerScript = checkpoint;
		pickup.parking = drop.gameObject;
		drop.isgirl = true;
		// Girl is a second passenger at the origin, taken out of the scene to serve as a prefab.
		drop.Girl = PlayerLoop.Prefab(Passenger(default));
		// The drop zone starts hidden, so Find can't see it until something activates it.
		Hide(drop.gameObject);
	}

	static GameObject Car(string name)
	{
		var car = Tagged(name, "Player", default);
		car.AddComponent<RCC_CarControllerV3>();
		car.AddComponent<playerCollision>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		// PlayerBody is a child of the car, so Prefab takes it out of the scene along with the
		// car.
		Tagged("PlayerBody", "PlayerBody", default).AddComponent<Collider>().transform.parent = car.transform;
		return PlayerLoop.Prefab(car);
	}

	static GameObject Passenger(Vector3 position)
	{
		var walker = Script<Movement>("Passenger");
		walker.gameObject.AddComponent<Animator>();
		walker.transform.position = position;
		walker.passenger = walker.gameObject;
		walker.speed = 2;
		return walker.gameObject;
	}

	static ParkingScirpt Zone(string name, GameController game)
	{
		var zone = Trigger<ParkingScirpt>(name);
		// The markers are children named after the zone, such as PickupZoneMarker1 and
		// PickupZoneMarker2.
		for (int i = 1; i <= 2; i++)
			new GameObject(name + "Marker" + i).transform.parent = zone.transform;
		// Every zone shares the controller's arrows, play panel and parking image, so the zone and
		// the level hide and show the same objects.
		zone.Arrows = game.Arrows;
		zone.gamePlay = game.Game_Play;
		zone.parkingImgObject = game.parkingimage;
		zone.parkingImg = game.parkingimage.GetComponent<Image>();
		return zone;
	}

	/// <summary>
	/// Minutes and seconds, two digits each: 75 gives "01:15".
	/// </summary>
	static string Clock(int seconds) => $"{seconds / 60:00}:{seconds % 60:00}";

	static T Script<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// The Collider lets the enter and leave commands accept the object.
	/// </summary>
	static T Trigger<T>(string name) where T : Component
	{
		var script = Script<T>(name);
		script.gameObject.AddComponent<Collider>();
		return script;
	}

	static GameObject Tagged(string name, string tag, Vector3 position)
	{
		var tagged = new GameObject(name) { tag = tag };
		tagged.transform.position = position;
		return tagged;
	}

	static void Hide(params GameObject[] objects)
	{
		foreach (var hidden in objects)
			hidden.SetActive(false);
	}

	/// <summary>Gives each unset field of the script an object named after it, under the script's
	/// object; an array sized beforehand gets one for each empty entry.</summary>
	static void Fill(Component script, params string[] skip)
	{
		// DeclaredOnly limits this to the script's own public fields and leaves out those of base
		// classes.
		foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (skip.Contains(field.Name)) continue;
			// An array that was never sized is null, so it falls to the else branch, where Make
			// returns null for an array type and the field stays null.
			if (field.GetValue(script) is Array array)
			{
				for (int i = 0; i < array.Length; i++)
					array.SetValue(array.GetValue(i) ?? Make(field.FieldType.GetElementType(), field.Name + i, script), i);
			}
			else if (field.GetValue(script) == null)
				field.SetValue(script, Make(field.FieldType, field.Name, script));
		}
	}

	/// <summary>
	/// Returns an object for GameObject, Transform, other Component types and AudioClip; anything
	/// else gets null, which leaves the field unset.
	/// </summary>
	static object Make(Type type, string name, Component owner)
	{
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return null;
		var made = new GameObject(name);
		made.transform.parent = owner.transform;
		if (type == typeof(GameObject)) return made;
		if (type == typeof(Transform)) return made.transform;
		var component = made.AddComponent(type);
		// The clip is named after the field, so a play prints that name, for example "[sound]
		// winningSound".
		if (component is AudioSource source) source.clip = new AudioClip { name = name };
		return component;
	}

	/// <summary>Moves the objects of the fields named with these prefixes under the object of another field.</summary>
	static void Under(Component script, string parent, params string[] prefixes)
	{
		// The parent field must hold a GameObject, or the cast fails.
		var to = ((GameObject)script.GetType().GetField(parent).GetValue(script)).transform;
		// Prefixes are matched with StartsWith, so "stars" also picks up any other public field
		// whose name begins with it.
		foreach (var field in script.GetType().GetFields().Where(f => prefixes.Any(f.Name.StartsWith)))
		{
			var value = field.GetValue(script);
			// A single value is wrapped in an array so that both kinds go through one loop; each
			// item must be a GameObject or a Component.
			foreach (var item in value as Array ?? new[] { value })
				(item is GameObject g ? g.transform : ((Component)item).transform).parent = to;
		}
	}
}
