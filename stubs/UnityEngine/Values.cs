// Stand-in for Unity: plain values, the random source, time, log and links.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// min <= r < max; equal bounds give min; reversed bounds give max < r <= min.
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			return min < max ? generator.Next(min, max) : generator.Next(max + 1, min + 1);
		}
	}

	public static class Time
	{
		public static float deltaTime => Engine.step;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// No browser or network here: the address is printed.
		public static void OpenURL(string url)
		{
			Debug.Log(url);
		}
	}
}
