// Stand-in for Unity: saved preferences kept in memory, written by Save() to a file and read back at first use.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints = new Dictionary<string, int>();
			public Dictionary<string, string> strings = new Dictionary<string, string>();
		}

		static Store store;

		// The file is a setting: PLAYERPREFS_PATH, else playerprefs.json in the current folder.
		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.json";

		static Store Values => store ??= File.Exists(path) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(path)) : new Store();

		public static int GetInt(string key)
		{
			return Values.ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			Values.ints[key] = value;
		}

		public static string GetString(string key)
		{
			return Values.strings.GetValueOrDefault(key, "");
		}

		public static void SetString(string key, string value)
		{
			Values.strings[key] = value;
		}

		public static void DeleteAll()
		{
			store = new Store();
		}

		public static void Save()
		{
			File.WriteAllText(path, JsonConvert.SerializeObject(Values));
		}
	}

	// Public fields to and from JSON, handed on to Newtonsoft.Json; an empty text gives null.
	public static class JsonUtility
	{
		public static string ToJson(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}

		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}
}
