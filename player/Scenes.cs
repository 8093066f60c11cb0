/*
 * Builds each scene the engine asks for. Build looks up the scene's script types, and Make puts
 * them on one new GameObject, filling each public field of a UI type with a fresh object of that
 * type. Loading also makes a Music object that is not current.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The game's scenes: each one GameObject holding its scripts and an AudioSource, their UI made from their public fields.
public static class Scenes
{
	/// <summary>
	/// Maps each scene name to the script types added to its object, in this order. A name missing
	/// here makes Build throw KeyNotFoundException.
	/// </summary>
	static readonly Dictionary<string, Type[]> table = new Dictionary<string, Type[]>
	{
		["Loading"] = new[] { typeof(LoadingScript) },
		["Razbor"] = new[] { typeof(RazborScript), typeof(MainSoundButton) },
		["Helper"] = new[] { typeof(helperScript) },
		["FirstScene"] = new[] { typeof(mainScript), typeof(repScript), typeof(SobitieScript) },
		["pipboy"] = new[] { typeof(pipboyScript), typeof(pipboyPlusScript), typeof(pipboyMEscript), typeof(pipboyCraftScript), typeof(AllArg), typeof(SceneCollectebles) },
		["Hab"] = new[] { typeof(HabScript), typeof(SceneCollectebles) },
		["Perks"] = new[] { typeof(PerkScript), typeof(SceneCollectebles) },
		["GunShop"] = new[] { typeof(gunShopScript), typeof(SceneCollectebles) },
		["WearShop"] = new[] { typeof(WearShopScript), typeof(bagPackScript), typeof(armScript), typeof(SceneCollectebles) },
		["caravanScene"] = new[] { typeof(CaravanScript), typeof(SceneCollectebles) },
		["FarLand"] = new[] { typeof(hackScript), typeof(SceneCollectebles) },
		["youLose"] = new[] { typeof(restartScript) },
	};

	// The scene's own object, whose scripts are its buttons and its screen.
	public static GameObject current;

	public static void Build(string name)
	{
		current = Make(name, table[name]);
		if (name == "Loading")
		{
			// This object is made after current is set, so the buttons and the screen come only
			// from the scene's own scripts, not from these.
			Make("Music", typeof(StartSound), typeof(AllClassE), typeof(save_load));
		}
	}

	static GameObject Make(string name, params Type[] scripts)
	{
		var scene = new GameObject(name);
		scene.AddComponent<AudioSource>();
		foreach (var type in scripts)
		{
			var script = scene.AddComponent(type);
			foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var ui = UiObject(field.FieldType, field.Name);
				// Other types give null, and the field keeps its default value.
				if (ui != null) field.SetValue(script, ui);
			}
			// This runs after this script's fields are filled, because the slots and sprPlus are
			// set by that loop.
			if (script is CaravanScript caravan)
			{
				foreach (var slot in new[] { caravan.teamObj1, caravan.teamObj2, caravan.teamObj3, caravan.teamObj4, caravan.teamObj5,
					caravan.CargoObj1, caravan.CargoObj2, caravan.CargoObj3, caravan.CargoObj4, caravan.CargoObj5 })
				{
					slot.GetComponent<Image>().sprite = caravan.sprPlus;
				}
			}
		}
		return scene;
	}

	static object UiObject(Type type, string name)
	{
		if (type == typeof(Text)) return new GameObject(name).AddComponent<Text>();
		if (type == typeof(Image)) return new GameObject(name).AddComponent<Image>();
		if (type == typeof(Sprite)) return new Sprite { name = name };
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		// A GameObject field gets all three components, so a script can reach a Text, an Image or
		// an Animator on it.
		if (type != typeof(GameObject)) return null;
		var ui = new GameObject(name);
		ui.AddComponent<Text>();
		ui.AddComponent<Image>();
		ui.AddComponent<Animator>();
		return ui;
	}
}
