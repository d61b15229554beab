// The Unity player's part: starts the game at level 0 and carries out the commands of a player or a device.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Do runs one text command, mostly by setting input or calling a component and then stepping
/// frames; with PrefsFile set, the prefs are written back after each command.
/// </summary>
public static class Player
{
	// Where PlayerPrefs are kept between runs; none: in memory only
	public static string PrefsFile;

	public static void Start()
	{
		Levels.Register();
		// Prefs load before level 0 is built, so the Awake calls that LoadLevel makes already see
		// them.
		if (PrefsFile != null) PlayerPrefs.Load(PrefsFile);
		Engine.LoadLevel(0);
	}

	/// <summary>
	/// The invariant culture makes "0.5" read the same under any locale; bad text throws
	/// FormatException, which Do does not catch.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Engine.Print("no active object " + name);
		return go;
	}

	public static void Do(string line)
	{
		// Runs of spaces count as one separator; a command missing a word it reads, such as a bare
		// "wait", throws IndexOutOfRangeException out of Do.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Everything after the command word, rejoined with single spaces, so names with spaces
		// work for tap, enter, exit, click, show and level.
		string rest = string.Join(" ", words.Skip(1));
		GameObject target = null;
		switch (words[0])
		{
			case "wait":
				// "wait 1" runs Round(1 / 0.02) = 50 frames, and fewer if the game quits on the
				// way.
				Engine.Run(Number(words[1]));
				break;
			case "send":
				if ((target = Find(words[1])) == null) break;
				// ToArray makes every MonoBehaviour get the call before Contains checks the
				// results; Contains alone would stop at the first one that answers.
				if (!target.GetComponents<MonoBehaviour>().Select(mb => Engine.Call(mb, words[2], null)).ToArray().Contains(true))
					Engine.Print("nothing on " + words[1] + " answers " + words[2]);
				Engine.Frame();
				break;
			case "tap":
				if ((target = Find(rest)) == null) break;
				target.GetComponent<UIStateToggleBtn>().Tap();
				Engine.Frame();
				break;
			case "drag":
				// The Input flags last one frame, so press, move and release take three frames:
				// the press at the start point, then the pointer at the end point, then the
				// release there.
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				Input.Fire1Down = true;
				Engine.Frame();
				Input.mousePosition = new Vector3(Number(words[3]), Number(words[4]), 0);
				Engine.Frame();
				Input.Fire1Up = true;
				Engine.Frame();
				break;
			case "scroll":
				if ((target = Find(words[1])) == null) break;
				// The list clamps its position to 0..1, so scrolling by 2 from 0.5 ends at 1.
				target.GetComponent<UIScrollList>().Drag(Number(words[2]));
				Engine.Frame();
				break;
			case "enter":
			case "exit":
				if ((target = Find(rest)) == null) break;
				// This only queues or ends a contact; the Enter or Exit messages come from the
				// physics step of the following Frame.
				Engine.Touch(target, words[0] == "enter");
				Engine.Frame();
				break;
			case "key":
				Input.EscapeHeld = true;
				Engine.Frame();
				break;
			case "pause":
			case "resume":
				Engine.ApplicationPause(words[0] == "pause");
				break;
			case "net":
				// Any word but off, "on" included, makes the network reachable.
				Application.internetReachability = words[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "click":
				// Only a button drawn with exactly this text sees the press, in the next Frame,
				// which clears the press afterwards.
				GUI.Press(rest);
				Engine.Frame();
				break;
			case "show":
				if (rest == "") ShowLevel();
				else if ((target = Find(rest)) != null) ShowObject(target, "");
				break;
			case "level":
				// This only requests the level; the Frame builds it, and an unknown name loads
				// nothing, which the name check then reports.
				Application.LoadLevel(rest);
				Engine.Frame();
				if (Engine.LevelName(Engine.LoadedLevel) != rest) Engine.Print("no level " + rest);
				break;
			case "prefs":
				foreach (string pref in PlayerPrefs.Lines())
					Console.WriteLine(pref);
				break;
			default:
				Engine.Print("unknown command " + words[0]);
				break;
		}
		if (PrefsFile != null) PlayerPrefs.Save(PrefsFile);
	}

	static void ShowLevel()
	{
		GameObject manager = GameObject.Find("PanelManager");
		UIPanel panel = manager == null ? null : manager.GetComponent<UIPanelManager>().CurrentPanel;
		Console.WriteLine("level " + Engine.LevelName(Engine.LoadedLevel) + ", panel " + (panel == null ? "none" : panel.name)
			+ ", banner " + (AdMobAndroid.BannerShown ? "shown" : "none") + (Time.timeScale == 0 ? ", paused" : ""));
		foreach (GameObject go in Engine.Objects.Where(o => o.active))
			foreach (SpriteText text in go.GetComponents<SpriteText>())
				if (!text.IsHidden() && !string.IsNullOrEmpty(text.Text))
					Console.WriteLine("  " + go.name + ": " + text.Text.Replace("\n", " "));
		foreach (string control in GUI.Drawn)
			Console.WriteLine("  gui " + control);
	}

	static void ShowObject(GameObject go, string indent)
	{
		Console.WriteLine(indent + go.name + " (" + go.tag + ") at " + go.transform.position + ", scale " + go.transform.localScale
			+ ", turned " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents<Component>())
		{
			// Types not listed get null and print only their type name; a sprite's hidden state is
			// appended afterwards, giving for example "Hi", shown.
			string state =
				c is SpriteText ? "\"" + (((SpriteText)c).Text ?? "").Replace("\n", " ") + "\"" :
				c is PackedSprite ? "animation " + ((PackedSprite)c).CurAnimName :
				c is UIStateToggleBtn ? "state " + ((UIStateToggleBtn)c).StateNum :
				c is UIScrollList ? "position " + ((UIScrollList)c).ScrollPosition :
				c is Rigidbody ? "velocity " + ((Rigidbody)c).velocity :
				c is LensFlare ? "brightness " + ((LensFlare)c).brightness :
				c is Camera ? "aspect " + ((Camera)c).aspect :
				c is AudioSource ? AudioState((AudioSource)c) :
				c is Renderer ? (((Renderer)c).material.mainTexture == null ? "no texture" : "texture " + ((Renderer)c).material.mainTexture.name) : null;
			if (c is SpriteRoot) state = (state == null ? "" : state + ", ") + (((SpriteRoot)c).IsHidden() ? "hidden" : "shown");
			if (!(c is Transform)) Console.WriteLine(indent + "  " + c.GetType().Name + (state == null ? "" : ": " + state));
		}
		// Children are found by scanning every object for this parent, and each level is indented
		// four more spaces.
		foreach (GameObject child in Engine.Objects.Where(o => o.transform.parent == go.transform))
			ShowObject(child, indent + "    ");
	}

	static string AudioState(AudioSource source)
	{
		return (source.clip == null ? "no clip" : source.clip.name) + (source.isPlaying ? ", playing" : ", stopped")
			+ (source.loop ? ", loop" : "") + (source.mute ? ", mute" : "");
	}
}
