// Stand-in for the Unity engine, which is not here: the application, screen, input, camera, log and
// saved preferences. PlayerPrefs live in a plain file, PLAYERPREFS_FILE or playerprefs.txt in the
// user's config folder, read at the first use and written by Save.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		// The platform's handler is not here, so the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout;
	}

	public static class Input
	{
		internal static bool down, held, up;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	// An orthographic camera looking along z.
	public class Camera : Component
	{
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
					if (o.activeInHierarchy && o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * Screen.width / Screen.height,
				centre.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, centre.z + position.z);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "playerprefs.txt");
			}
		}

		internal static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
							values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}
	}
}
