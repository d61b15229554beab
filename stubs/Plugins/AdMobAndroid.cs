// Stand-in for the AdMob Android plug-in (AdMobAndroid, AdMobAndroidAd): no ad network, one banner shown or none.
public enum AdMobAndroidAd { phone320x50 }

public static class AdMobAndroid
{
	public static bool BannerShown;

	public static void init(string publisherId) { UnityEngine.Engine.Print("[AdMob] init"); }

	public static void createBanner(AdMobAndroidAd type, float xPos, float yPos)
	{
		BannerShown = true;
		UnityEngine.Engine.Print("[AdMob] banner at " + xPos + "," + yPos);
	}

	public static void destroyBanner()
	{
		if (BannerShown) UnityEngine.Engine.Print("[AdMob] banner removed");
		BannerShown = false;
	}
}
