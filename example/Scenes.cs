/*
 * Register maps each scene name to a builder that prints a scene header first, and Host runs that
 * builder when the level loads. Builders make objects with Make (a child of a given parent) or Add
 * (a new root holding one component). They then set the scripts' fields, either directly or by
 * field name through Wire. AddComponent calls a script's Awake at once, so these fields are filled
 * after Awake but before Start, which runs later in the same frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The host's part of the four scenes the scripts load: just the objects that their scripts find by
// name or take in public fields, wired as the Inspector would. Textures are blank placeholders.
public static class Scenes
{
	/// <summary>
	/// Car n in CarRun gets the name at index n-1.
	/// </summary>
	public static readonly string[] CarNames =
		{ "final Suv 1", "fianl suv 2", "3rd fianl Suv", "car 4 final", "car 5 suv final", "car Suv final 6" };

	public static void Register()
	{
		Register("splash", Splash);
		Register("ChooseLevel", ChooseLevel);
		Register("ChooseCar", ChooseCar);
		Register("carRun", CarRun);
	}

	static void Register(string scene, Action build)
	{
		Host.Register(scene, () => { Console.WriteLine("-- scene " + scene); build(); });
	}

	static void Splash()
	{
		string[] sources = { "sound1", "BTSound", "playarea", "skidding", "daimondSound", "checkPointSound",
			"carLandSound", "HighAcc", "LowAcc", "HighDicc", "LowDicc" };
		GameObject soundMaster = new GameObject("SoundMaster");
		// Each source is a child of SoundMaster, so transform.Find can look it up by the same name
		// for wiring.
		foreach (string source in sources) Make(source, soundMaster, typeof(AudioSource));
		// Kept from an earlier scene, BGSound's Awake destroys this one with its sources.
		BGSound sound = soundMaster.AddComponent<BGSound>();
		// Each field has the same name as its source child. If that child is absent, the ?. passes
		// null.
		foreach (string source in sources) Wire(sound, source, soundMaster.transform.Find(source)?.GetComponent<AudioSource>());

		new GameObject("addMaster").AddComponent<GoogleMobileAdsDemoScript>();

		SplashScript menu = new GameObject("Menu").AddComponent<SplashScript>();
		menu.mainmenu = Add<Canvas>("mainmenu");
		menu.optionmenu = Add<Canvas>("optionmenu");
		// The four images are separate root objects, each wired to the field of the same name.
		foreach (string image in new[] { "r1", "r2", "r3", "r4" }) Wire(menu, image, Add<RawImage>(image));
		SoundTextures(menu);

		// The 1280 by 720 sizeDelta gives the rect that BGScale and BTScale read through their
		// parentsize.
		GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
		RectTransform screen = (RectTransform)canvas.transform;
		screen.sizeDelta = new Vector2(1280, 720);
		Make("Background", canvas, typeof(RectTransform), typeof(BGScale)).GetComponent<BGScale>().parentsize = screen;
		BTScale button = Make("PlayButton", canvas, typeof(RectTransform), typeof(BTScale)).GetComponent<BTScale>();
		button.parentsize = screen;
		button.realwidth = 200;
		button.realheight = 80;
	}

	static void ChooseLevel()
	{
		ChooseLevelClass levels = new GameObject("ChooseLevel").AddComponent<ChooseLevelClass>();
		levels.anim1 = Add<Animation>("bunch1");
		levels.anim2 = Add<Animation>("bunch2");
		// Twenty images, level1 to level20, paired with twenty blank textures of the same names.
		levels.r1 = Enumerable.Range(1, 20).Select(i => Add<RawImage>("level" + i)).ToArray();
		levels.t1 = Enumerable.Range(1, 20).Select(i => new Texture { name = "level" + i }).ToArray();
		levels.textScore = Add<Text>("score");
		levels.vAdd = Add<Canvas>("vAdd");
		levels.iConnection = Add<Canvas>("iConnection");
		// Makes BT1 to BT12 without BT3, which is eleven buttons, each set into the field of the
		// same name.
		foreach (int i in Enumerable.Range(1, 12).Where(i => i != 3)) Wire(levels, "BT" + i, Add<Button>("BT" + i));
	}

	static void ChooseCar()
	{
		buttonClicks cars = new GameObject("ChooseCar").AddComponent<buttonClicks>();
		// Names and fields are SUV11 to SUV16: for i = 1 the name is "SUV1" followed by 1.
		for (int i = 1; i <= 6; i++) Wire(cars, "SUV1" + i, new GameObject("SUV1" + i));
		Energy energy = new GameObject("Energy").AddComponent<Energy>();
		energy.EnergyBar1 = Add<Scrollbar>("EnergyBar1");
		energy.EnergyBar2 = Add<Scrollbar>("EnergyBar2");
		energy.EnergyBar3 = Add<Scrollbar>("EnergyBar3");
	}

	static void CarRun()
	{
		GameObject mainCamera = new GameObject("Main Camera", typeof(Camera));
		activeSuv race = mainCamera.AddComponent<activeSuv>();
		race.steeringHandle = Add<RawImage>("steeringHandle");
		race.leftHandle = Add<RawImage>("leftHandle");
		race.rightHandle = Add<RawImage>("rightHandle");
		race.r1 = Add<RawImage>("r1");
		race.r2 = Add<RawImage>("r2");
		SoundTextures(race);

		for (int n = 1; n <= 6; n++)
		{
			// Car n sits at x = 4n, so car 1 is at 4 and car 6 is at 24.
			GameObject car = new GameObject(CarNames[n - 1], typeof(Rigidbody), typeof(Collider));
			car.transform.position = new Vector3(4 * n, 0, 0);
			GameObject colliders = Make("Colliders", car);
			foreach (string wheel in new[] { "FL", "FR", "RL", "RR" })
			{
				// Wheel colliders carry the car number under Colliders, such as FL2 for car 2. The
				// FLTrans-style objects sit directly under the car.
				Make(wheel + n, colliders, typeof(WheelCollider));
				Make(wheel + "Trans", car);
			}
			Make("UpCamera", car, typeof(Camera));
			Make("FrontCamera", car, typeof(Camera));
			Make("aerrow2", car);
			// All disabled in the scene: activeSuv.Start picks the player and the opponents.
			car.AddComponent<CarDriver>().enabled = false;
			// Cars 1 to 5 get EnemyCar1 to EnemyCar5, found by name in the assembly that holds
			// CarDriver. Car 6 gets no enemy script.
			if (n < 6) ((Behaviour)car.AddComponent(typeof(CarDriver).Assembly.GetType("EnemyCar" + n))).enabled = false;
			// Car n goes into field SUV1n, so car 3 goes into SUV13.
			Wire(race, "SUV1" + n, car);
		}

		GameObject hud = new GameObject("MainMenu", typeof(Canvas));
		foreach (string score in new[] { "You", "Compititor", "Daimond" })
			Make("Text", Make(score, hud), typeof(Text)).GetComponent<Text>().text = "0";
		// All three menus start with their Canvas disabled.
		Canvas pause = Menu("PauseMenu"), levelUp = Menu("LevelUpMenu"), levelFailed = Menu("LevelFailedMenu");
		// Each key is both an object name under its menu and a field name on checkPointScript.
		// Five names sit under LevelUpMenu and three under LevelFailedMenu.
		Dictionary<string, Text> texts = new[] { "wyou", "wcompititor", "wdaimond", "wLscore", "wTscore" }
			.ToDictionary(t => t, t => Make(t, levelUp.gameObject, typeof(Text)).GetComponent<Text>());
		foreach (string t in new[] { "fyou", "fcompititor", "ftarget" })
			texts[t] = Make(t, levelFailed.gameObject, typeof(Text)).GetComponent<Text>();

		race.g = new GameObject[36];
		for (int i = 0; i < 36; i++)
		{
			GameObject point = race.g[i] = new GameObject("checkPoint", typeof(Collider));
			// FindGameObjectWithTag matches this tag, and only among active objects.
			point.tag = "checkPoint";
			double angle = i * Math.PI / 18;
			// There are 36 points, 10 degrees (pi/18) apart, on a circle of radius 100. Point 0 is
			// at (0, 0, 100) and point 9 is at about (100, 0, 0).
			point.transform.position = new Vector3(100 * (float)Math.Sin(angle), 0, 100 * (float)Math.Cos(angle));
			checkPointScript script = point.AddComponent<checkPointScript>();
			script.pushMenu = pause;
			script.levelUpMEnu = levelUp;
			script.levelFaildMenu = levelFailed;
			script.mainMenu = hud.GetComponent<Canvas>();
			// All checkpoints share the same menus and texts.
			foreach (KeyValuePair<string, Text> text in texts) Wire(script, text.Key, text.Value);
			// Only point 0 starts active. Inactive points get no Start or Update from Host, and
			// Find does not see them.
			point.SetActive(i == 0);
		}

		for (int i = 1; i <= 3; i++)
		{
			GameObject diamond = new GameObject("Diamond" + i, typeof(Renderer), typeof(Collider));
			// The diamonds stand at z = 30, 60 and 90.
			diamond.transform.position = new Vector3(0, 0, 30 * i);
			diamond.AddComponent<DaimondRotation>().sp = 90;
		}

		EventTriggerSetUp controls = new GameObject("Controls").AddComponent<EventTriggerSetUp>();
		controls.UI_Element = Add<RawImage>("accelerate");
		controls.UI_Element1 = Add<RawImage>("brake");
		controls.UI_Element2 = Add<RawImage>("left");
		controls.UI_Element3 = Add<RawImage>("right");
		controls.camUI_Element = Add<RawImage>("camera");
	}

	static void SoundTextures(MonoBehaviour script)
	{
		// Each texture is named after the field it is set into. Both SplashScript and activeSuv
		// use the same four names.
		foreach (string texture in new[] { "volOnIcon", "volOffIcon", "volOnText", "volOffText" })
			Wire(script, texture, new Texture { name = texture });
	}

	static Canvas Menu(string name)
	{
		Canvas menu = Add<Canvas>(name);
		menu.enabled = false;
		return menu;
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		// A RectTransform in components becomes the object's transform rather than a second
		// component.
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Makes a root object with one component of type T and returns that component.
	/// </summary>
	static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	// A public field set by name, as the Inspector does.
	static void Wire(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }
}
