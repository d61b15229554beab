/*
 * Mutes this object's audio every frame unless "IsSoundOn" is nonzero; unset means muted.
 */
using UnityEngine;

public class MuteController : MonoBehaviour {

    public void Update()
    {
		if(PlayerPrefs.GetInt("IsSoundOn", 0) == 0)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
    }
}
