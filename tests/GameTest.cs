// Each test starts the game anew from level 0 with fresh PlayerPrefs, and drives it with the start's commands.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share the engine's static state, so they run one at a time.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		// Every static thing a test can change goes back to its start before the levels are
		// registered.
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		AdMobAndroid.BannerShown = AdWhirlBinding.BannerShown = FlurryAndroid.InSession = false;
		FacebookBinding.LoggedIn = TwitterBinding.LoggedIn = false;
		FlurryAndroid.Events.Clear();
		IABAndroidManager.billingSupportedEvent = null;
		IABAndroidManager.purchaseSucceededEvent = IABAndroidManager.purchaseCancelledEvent = IABAndroidManager.purchaseFailedEvent = null;
		Config.SelectedLanguage = Config.eLANGUAGE.ENGLISH;
		Levels.Register();
	}

	// No script threw on the way
	public void Dispose() { Assert.Empty(Engine.Errors); }

	protected static void Start(params (string key, int value)[] prefs)
	{
		foreach (var pref in prefs)
			PlayerPrefs.SetInt(pref.key, pref.value);
		Player.Start();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Player.Do(command);
	}

	// From the start to the main menu, with that progress saved
	protected static void ToMenu(params (string key, int value)[] prefs)
	{
		Start(prefs);
		Do("wait 7");
	}

	// From the main menu's match button to a match being played, touch input on
	protected static void ToMatch(int iSeason, int iMatch, params (string key, int value)[] prefs)
	{
		ToMenu(prefs.Concat(new[] { ("LastSeason", iSeason), ("LastMatch", iMatch) }).ToArray());
		// The match button is named season*10+match, e.g. 11. The saved progress above is what
		// lets that button load.
		Do("send " + (iSeason * 10 + iMatch) + " Selection", "wait 1.5");
	}

	/// <summary>
	/// Find sees only active objects. The fallback also finds inactive ones, so a test can check
	/// that an object is off.
	/// </summary>
	protected static GameObject Obj(string name) { return GameObject.Find(name) ?? Engine.Objects.First(go => go.name == name); }
	protected static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<SpriteText>(name).Text; }
	protected static bool Shown(string name) { return !Get<SpriteRoot>(name).IsHidden(); }
	protected static string Panel { get { return GameObject.Find("PanelManager").GetComponent<UIPanelManager>().CurrentPanel.name; } }
	protected static string Level { get { return Engine.LevelName(Engine.LoadedLevel); } }
	protected static bool Printed(string text) { return Engine.Output.Any(line => line.Contains(text)); }
	protected static Vector3 Velocity { get { return GameObject.FindGameObjectWithTag("Puck").rigidbody.velocity; } }
	protected static string Shots { get { return Text("Match.Shots"); } }

	// A shot up the field: the drag goes down from the puck, longer for a harder shot
	protected static void Shoot(int iPixels = 60) { Do("drag 160 120 160 " + (120 - iPixels)); }
}
