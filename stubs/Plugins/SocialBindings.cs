// Stand-ins for the Facebook and Twitter Android plug-ins (FacebookBinding, TwitterBinding): no sign-in
// service; a stand-in user signs in at once, the bindings raise their events, posting prints the text.
using System;

public static class FacebookBinding
{
	public const string StandInUser = "Pat Penguin";

	public static Action loginSucceededEvent;
	public static Action<string> receivedUsernameEvent;

	public static bool LoggedIn;

	public static void login()
	{
		LoggedIn = true;
		UnityEngine.Engine.Print("[Facebook] signed in");
		if (loginSucceededEvent != null) loginSucceededEvent();
	}

	public static void logout()
	{
		LoggedIn = false;
		UnityEngine.Engine.Print("[Facebook] signed out");
	}

	public static void getLoggedinUsersName()
	{
		if (receivedUsernameEvent != null) receivedUsernameEvent(StandInUser);
	}

	public static void postMessage(string message) { UnityEngine.Engine.Print("[Facebook] post: " + message); }
}

public static class TwitterBinding
{
	public const string StandInUser = "patpenguin";

	public static Action loginSucceededEvent;

	public static bool LoggedIn;

	public static void showOauthLoginDialog()
	{
		LoggedIn = true;
		UnityEngine.Engine.Print("[Twitter] signed in");
		if (loginSucceededEvent != null) loginSucceededEvent();
	}

	public static void logout()
	{
		LoggedIn = false;
		UnityEngine.Engine.Print("[Twitter] signed out");
	}

	public static string loggedInUsername() { return StandInUser; }

	public static void postStatusUpdate(string status) { UnityEngine.Engine.Print("[Twitter] post: " + status); }
}
