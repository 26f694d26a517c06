// A stand-in for the Unity engine: only the members that the scripts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public bool KeptAcrossLoads;

		public static void DontDestroyOnLoad(Object target)
		{
			// Only sets a flag; Unity moves the object into a DontDestroyOnLoad scene.
			target.KeptAcrossLoads = true;
		}
	}

	public class GameObject : Object
	{
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			// Only non-public Awake runs; Unity calls Awake whatever its access.
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}

	public class SerializeFieldAttribute : System.Attribute
	{
	}

	public static class Random
	{
		private static readonly System.Random Source = new();

		public static float value
		{ get { return (float)Source.NextDouble(); } }

		public static int Range(int min, int max)
		{
			return Source.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		private static readonly Dictionary<string, int> Values = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
