// Stand-in for the Unity engine's Time, Input, Screen, Application, Debug, PlayerPrefs (in memory, kept in
// a text file by the host) and WWW (the network: http://HOST/PATH is read from www/HOST/PATH beside the program).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		/// <summary>
		/// Every frame is exactly FrameStep seconds times timeScale, unlike Unity, where deltaTime
		/// follows the real length of each frame.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
		public static float fixedDeltaTime { get { return Engine.FrameStep; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// Set by the host; a press or a release lasts one frame
		public static Vector3 mousePosition;
		public static bool Fire1Down, Fire1Up, EscapeHeld;

		/// <summary>
		/// Any button name other than Fire1 gives false here, while Unity throws an
		/// ArgumentException for a button that is not set up in its input manager.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && Fire1Down; }
		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && Fire1Up; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && EscapeHeld; }

		internal static void EndFrame() { Fire1Down = Fire1Up = EscapeHeld = false; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen has a fixed size of 320 by 480, unlike Unity, which reports the device's real
		/// size.
		/// </summary>
		public static int width { get { return 320; } }
		public static int height { get { return 480; } }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void OpenURL(string url) { Engine.Print("[Application] OpenURL " + url); }

		public static void Quit()
		{
			Engine.Print("[Application] Quit");
			Engine.Quit = true;
		}

		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
	}

	public static class Debug
	{
		static string s_sLast;

		// Repeated lines are shown once, as the console's Collapse does
		public static void Log(object message)
		{
			if (message.ToString() != s_sLast)
				Engine.Print("[Debug] " + message);
			s_sLast = message.ToString();
		}
	}

	public static class PlayerPrefs
	{
		static SortedDictionary<string, object> s_dicPrefs = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return s_dicPrefs.ContainsKey(key) && s_dicPrefs[key] is int ? (int)s_dicPrefs[key] : defaultValue; }
		public static void SetInt(string key, int value) { s_dicPrefs[key] = value; }
		public static void SetFloat(string key, float value) { s_dicPrefs[key] = value; }
		public static void DeleteKey(string key) { s_dicPrefs.Remove(key); }
		public static void DeleteAll() { s_dicPrefs.Clear(); }

		// Host side: the saved prefs as lines "key<TAB>value", floats written with a point
		public static IEnumerable<string> Lines()
		{
			return s_dicPrefs.Select(p => p.Key + "\t" + (p.Value is float ? ((float)p.Value).ToString("0.0###", CultureInfo.InvariantCulture) : p.Value));
		}

		public static void Load(string path)
		{
			DeleteAll();
			if (!File.Exists(path)) return;
			foreach (string[] parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 2))
				s_dicPrefs[parts[0]] = parts[1].Contains(".") ? (object)float.Parse(parts[1], CultureInfo.InvariantCulture) : int.Parse(parts[1]);
		}

		public static void Save(string path) { File.WriteAllLines(path, Lines()); }
	}

	public class WaitForSeconds
	{
		internal float m_fSeconds;

		public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
	}

	public class WWW
	{
		public string text { get; private set; }
		public Texture2D texture { get; private set; }
		public string error { get; private set; }

		// Done at once
		public WWW(string url)
		{
			text = "";
			string path = Path.Combine(AppContext.BaseDirectory, "www", url.Substring(url.IndexOf("//") + 2));
			if (Application.internetReachability == NetworkReachability.NotReachable)
				error = "Could not resolve host";
			else if (!File.Exists(path))
				error = "404 Not Found";
			else
			{
				text = File.ReadAllText(path);
				texture = new Texture2D { name = Path.GetFileName(path) };
			}
			Engine.Print("[WWW] " + url + (error == null ? "" : ": " + error));
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class TrailRenderer : Renderer { }

	public class LensFlare : Behaviour
	{
		public float brightness { get; set; }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		// Host side: a clip of that name and length in seconds
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		bool m_bPlaying;
		float m_fStarted;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public float pitch { get; set; } = 1;

		// A clip that does not loop stops after its length (in real time)
		public bool isPlaying { get { return m_bPlaying && (loop || clip == null || Engine.s_fRealTime - m_fStarted < clip.length); } }

		public void Play()
		{
			m_bPlaying = true;
			m_fStarted = Engine.s_fRealTime;
		}

		public void Stop() { m_bPlaying = false; }
		public void Pause() { m_bPlaying = false; }
		/// <summary>
		/// This plays nothing and leaves isPlaying unchanged, while Unity plays the clip once over
		/// whatever the source is already playing.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}
}
