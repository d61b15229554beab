/*
 * Menu buttons that open the rating and more-games links with Flurry logging, and can swap the
 * rating button for an unlocked label.
 */
using UnityEngine;

public class RatingMenu : MonoBehaviour
{	
	bool m_bUnlocked;
	public SpriteText Unlocked;
	public UIButton Rating;
	
	void Awake()
	{
	}
	
	public void ButtonStatus()
	{	
		// m_bUnlocked is never assigned, so only the secrets pref decides. Translate is relative:
		// each call moves the button 100 back and the label 110 forward.
		if(!m_bUnlocked && PlayerPrefs.GetInt("com.bratevex.fox.secrets", 0) == 1)
		{
			this.Rating.transform.Translate(0,0,100);
			Unlocked.transform.Translate(0,0,-110);
		}
		else
		{
			this.Rating.transform.Translate(0,0,0);
			Unlocked.transform.Translate(0,0,0);	
		}
	}
	
	public void OpenLink()
	{
		Application.OpenURL(Config.RatingIDAndroid);	
		FlurryAndroid.logEvent("ratingShop");
	}
	
	public void LogMoreGames()
	{
		Application.OpenURL(Config.MoreGamesAndroid);
		FlurryAndroid.logEvent("moreGames");
	}
}
