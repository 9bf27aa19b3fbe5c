// Stand-ins for Unity's static services: Time, PlayerPrefs (kept in memory, saved to one file
// beside the built program and read back at the next start), Resources.Load of the copied PNGs,
// Debug, Application and WWW, and the two attributes the game uses. No browser here: OpenURL keeps
// and prints the address.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs = Read();

		static Dictionary<string, string> Read() {
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file)) {
					string[] pair = line.Split('\t');
					read[pair[0]] = pair[1];
				}
			return read;
		}

		internal static void Load() {
			prefs = Read();
		}

		public static string GetString(string key, string defaultValue) {
			return prefs.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static int GetInt(string key, int defaultValue) {
			return prefs.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value.ToString();
		}

		public static void Save() {
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads path + ".png" from the Resources folder beside the built program; null if missing.
		/// </summary>
		public static T Load<T>(string path) where T : Object {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			Texture texture = new Texture();
			texture.name = Path.GetFileName(path);
			texture.width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16));
			texture.height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20));
			return texture as T;
		}
	}

	public static class Debug
	{
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string openedURL;

		public static void OpenURL(string url) {
			openedURL = url;
			Console.WriteLine("[url] " + url);
		}
	}

	public static class WWW
	{
		public static string EscapeURL(string s) {
			return WebUtility.UrlEncode(s);
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
