/*
 * Menu handlers that log a Flurry event and then open the Facebook or Twitter page in the browser.
 */
using UnityEngine;

public class SocialNetworkLogIn : MonoBehaviour 
{	

	// Use this for initialization
	void Start () 
	{	
		
	}		
	
	/// <summary>
	/// The event is logged before the browser takes over the app.
	/// </summary>
	public void LogMeInFacebook()
	{
		FlurryAndroid.logEvent("facebookOptions");
		Application.OpenURL("http://www.facebook.com/BratevexGameStudios");	

	}

	public void LogMeInTwitter()
	{
		FlurryAndroid.logEvent("twitterOptions");
		Application.OpenURL("http://www.twitter.com/bratevex");	
	}
	
	public void LogMeOutFacebook()
	{
		
	}

	public void LogMeOutTwitter()
	{
		
	}
	
	public void OpenDashboard()
	{
		

	}
}
