// Stand-in for Unity: the engine's frame loop and scene switching, which the player runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.02f;
		internal static float time;
		internal static string pending;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		// Builds a scene by its name: set by the program that holds the scenes.
		public static Action<string> buildScene;
		public static string scene { get; private set; }

		// A new world: nothing kept from before, the scene built at once.
		public static void Start(string sceneName)
		{
			objects.Clear();
			invokes.Clear();
			time = 0;
			pending = sceneName;
			Switch();
		}

		// One frame: Start before a script's first update, FixedUpdate, Update, the Invokes due, a scene switch.
		public static void Frame()
		{
			var scripts = Scripts(objects);
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in scripts) Call(script, "FixedUpdate");
			foreach (var script in scripts) Call(script, "Update");
			time += step;
			foreach (var due in invokes.Where(i => i.due <= time).ToList())
			{
				invokes.Remove(due);
				Call(due.script, due.method);
			}
			Switch();
		}

		static void Switch()
		{
			if (pending == null) return;
			scene = pending;
			pending = null;
			objects.RemoveAll(o => !o.kept);
			invokes.RemoveAll(i => !i.script.gameObject.kept);
			int kept = objects.Count;
			buildScene(scene);
			foreach (var script in Scripts(objects.Skip(kept))) Call(script, "Awake");
		}

		static List<MonoBehaviour> Scripts(IEnumerable<GameObject> from)
		{
			return from.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}

		static void Call(MonoBehaviour script, string method)
		{
			script.GetType()
				.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
