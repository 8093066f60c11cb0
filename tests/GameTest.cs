using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player on a clean game: the scripts' static state and the saved prefs as on a first start.
public abstract class GameTest
{
	// The scripts' static state as the program starts with it, kept as JSON so that no object is shared.
	static readonly (FieldInfo field, string json)[] firstStart = new[] { typeof(AllArg), typeof(AllClassE) }
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public))
		.Select(field => (field, JsonConvert.SerializeObject(field.GetValue(null)))).ToArray();

	protected GameTest()
	{
		// Prefs go before Restart, so Game.Start finds no saved game.
		PlayerPrefs.DeleteAll();
		Restart();
	}

	// What a new start of the program has: the static state anew, the saved prefs kept.
	protected static void Restart()
	{
		foreach (var (field, json) in firstStart) field.SetValue(null, JsonConvert.DeserializeObject(json, field.FieldType));
		// These live outside AllArg and AllClassE, and tests change them.
		AudioListener.pause = false;
		Advertisement.result = ShowResult.Finished;
		Game.Start();
	}

	protected static void Click(params string[] buttons)
	{
		// A click that Game.Click turns down fails the test with the button's name.
		foreach (var button in buttons) Assert.True(Game.Click(button), button);
	}

	protected static void Frame() => Game.Wait(Engine.step);

	protected static string Text(string field) => Game.Field(field).text;

	protected static T Script<T>() where T : Component => Scenes.current.GetComponent<T>();

	protected static AudioClip Sound => Scenes.current.GetComponent<AudioSource>().clip;

	// A character made on Razbor and on to the main screen.
	protected static void NewCharacter()
	{
		// The loading screen gives way to Razbor after five seconds.
		Game.Wait(6);
		// Power goes from 1 to 3.
		Click("plusPower", "plusPower");
		Game.Field("nameT").text = "Вася";
		Click("StartGame", "YesButton", "Plus");
	}

	// What the console shows of a click, the links it opens among them.
	protected static string Printed(Action action)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		// The console is put back even if the action throws.
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}
