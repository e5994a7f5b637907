// Stand-in for the Unity engine, which does not run here: only the members that the scripts call.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => new Thread(() => { Thread.Sleep(TimeSpan.FromSeconds(time)); SendMessage(methodName); }).Start();

		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = string.Empty;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("Loading level " + index);
		}
	}

	// Kept in one file a key, in the folder PlayerPrefs beside the program.
	public static class PlayerPrefs
	{
		static string folder = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs")).FullName;

		public static int GetInt(string key, int defaultValue) => File.Exists(Path.Combine(folder, key)) ? int.Parse(File.ReadAllText(Path.Combine(folder, key))) : defaultValue;

		public static void SetInt(string key, int value) => File.WriteAllText(Path.Combine(folder, key), value.ToString());
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
