using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// The start: runs the engine's frame loop over the game's scenes and reads clicks from standard input.
public static class Game
{
	public static void Start()
	{
		Engine.buildScene = Scenes.Build;
		Engine.Start("Loading");
		Engine.Frame();
	}

	static MonoBehaviour[] Scripts => Scenes.current.GetComponents<MonoBehaviour>();

	static MethodInfo[] Buttons(MonoBehaviour script)
	{
		return script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.Where(m => m.GetParameters().Length == 0 && !m.IsSpecialName).ToArray();
	}

	// A button: a public method of a script in the scene; it is called and one frame runs,
	// and the first frame of the scene it opens.
	public static bool Click(string button)
	{
		foreach (var script in Scripts)
		{
			var method = Buttons(script).FirstOrDefault(m => m.Name == button);
			if (method == null) continue;
			var scene = Scenes.current;
			method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			Engine.Frame();
			if (Scenes.current != scene) Engine.Frame();
			return true;
		}
		return false;
	}

	public static string ButtonList()
	{
		return "Кнопки: " + string.Join(" ", Scripts.SelectMany(Buttons).Select(m => m.Name).Distinct());
	}

	// Each Text field of the scene's scripts, by its name.
	static (string name, Text text)[] Texts => Scripts
		.SelectMany(s => s.GetType().GetFields().Where(f => f.FieldType == typeof(Text)).Select(f => (f.Name, (Text)f.GetValue(s)))).ToArray();

	public static Text Field(string name)
	{
		return Texts.FirstOrDefault(t => t.name == name).text;
	}

	public static void Wait(float seconds)
	{
		for (int frames = (int)Math.Round(seconds / Engine.step); frames > 0; frames--) Engine.Frame();
	}

	// The scene's name, then each Text field of its scripts.
	public static string Screen()
	{
		var screen = new StringBuilder("== " + Engine.scene + " ==\n");
		foreach (var (name, text) in Texts) screen.Append(name + ": " + text.text + "\n");
		return screen.ToString();
	}

	static void Main()
	{
		Console.InputEncoding = Console.OutputEncoding = Encoding.UTF8;
		Start();
		Console.Write(Screen());
		string line;
		while ((line = Console.ReadLine()?.Trim()) != null && line != "quit")
		{
			var words = line.Split(' ', 3);
			if (words[0] == "set" && words.Length == 3 && Field(words[1]) is Text field)
			{
				field.text = words[2];
			}
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
			{
				Wait(seconds);
			}
			else if (!Click(line))
			{
				Console.WriteLine(ButtonList());
				continue;
			}
			Console.Write(Screen());
		}
		PlayerPrefs.Save();
	}
}
