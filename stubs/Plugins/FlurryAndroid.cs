// Stand-in for the Flurry analytics Android plug-in (FlurryAndroid): nothing is sent; the session and the events are kept.
using System.Collections.Generic;
using System.Linq;

public static class FlurryAndroid
{
	public static bool InSession;
	public static List<string> Events = new List<string>();

	public static void onStartSession(string apiKey)
	{
		InSession = true;
		UnityEngine.Engine.Print("[Flurry] session started");
	}

	public static void onEndSession()
	{
		InSession = false;
		UnityEngine.Engine.Print("[Flurry] session ended");
	}

	public static void logEvent(string eventName) { logEvent(eventName, null, false); }

	public static void logEvent(string eventName, bool isTimed) { logEvent(eventName, null, isTimed); }

	/// <summary>
	/// This ignores isTimed and sends nothing; the real plug-in reports each event to Flurry and
	/// times the timed ones.
	/// </summary>
	public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
	{
		string text = parameters == null || parameters.Count == 0 ? eventName : eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
		Events.Add(text);
		UnityEngine.Engine.Print("[Flurry] " + text);
	}
}
