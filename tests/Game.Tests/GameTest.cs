using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh (no objects, no PlayerPrefs) with the start's scene builders,
// and reads what the scripts print.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// Host, PlayerPrefs and the console are shared by every test, so they are reset here and
		// the tests run one at a time.
		Host.Reset();
		Scenes.Register();
		Console.SetOut(output);
	}

	// What was printed since the last call; a script's exception fails the test.
	protected string Said()
	{
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		Xunit.Assert.DoesNotContain("Exception", said);
		return said;
	}

	protected static void Frames(int count = 1) { for (int i = 0; i < count; i++) Host.Frame(); }

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		// A scene load takes effect on the next frame, so one frame is run here.
		Host.Frame();
	}

	protected static void Click(string target, string method) { GameObject.Find(target).SendMessage(method); }

	protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	protected static void Hit(string trigger, string car) { Host.Trigger(GameObject.Find(trigger), Get<Collider>(car)); }

	// The splash (which leaves SoundMaster and addMaster) and ChooseLevel (which unlocks level 1),
	// then a race with this car on this level.
	protected static CarDriver Race(int car, int level)
	{
		Load("splash");
		Load("ChooseLevel");
		// These are set after ChooseLevel so that carRun, loaded next, reads this car and level.
		PlayerPrefs.SetInt("car_seleted", car);
		PlayerPrefs.SetInt("Level", level);
		Load("carRun");
		return Get<CarDriver>(Scenes.CarNames[car]);
	}
}
