/*
 * Opens the configured Android rating link and logs a Flurry analytics event.
 */
using UnityEngine;

public class Rating : MonoBehaviour
{	
	public void OpenLink()
	{
		Application.OpenURL(Config.RatingIDAndroid);	
		FlurryAndroid.logEvent("ratingGameStatus");
	}

}
