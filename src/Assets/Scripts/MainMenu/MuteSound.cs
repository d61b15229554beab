using UnityEngine;

public class MuteSound : MonoBehaviour {
    private int m_iSoundCheck;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polled every frame, so the toggle takes effect at once. A value of 1 mutes.
        m_iSoundCheck = PlayerPrefs.GetInt("IsSoundOn", 0);
        MuteEffects();
	}

    public void MuteEffects()
    {
        if (m_iSoundCheck == 1)
            audio.mute = true;
        else
            audio.mute = false;
    }
}
