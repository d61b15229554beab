// Stand-in for the AdWhirl Android plug-in (AdWhirlBinding): no ad network, one banner shown or none.
public static class AdWhirlBinding
{
	public static bool BannerShown;

	public static void createBanner(float xPos, float yPos)
	{
		BannerShown = true;
		UnityEngine.Engine.Print("[AdWhirl] banner at " + xPos + "," + yPos);
	}

	public static void destroyBanner()
	{
		if (BannerShown) UnityEngine.Engine.Print("[AdWhirl] banner removed");
		BannerShown = false;
	}
}
