/*
 * Plays the menu music while the IsMusicOn preference is 0 and stops it otherwise, checking every
 * frame. An opening clip plays once, chosen by whether the Match preference is 1, then InGameSong
 * loops. The MuteOnLoading methods mute the source, stop the referees, show the loading panel and
 * reload the MainMenu scene.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    private int m_iIsMusicOn;
    private bool m_bIsFirstMusic;

    public AudioClip OpeningSong;
    public AudioClip InGameSong;
    public AudioClip OpeningOtherMatches;

    public UIPanelManager PanelManager;

    // Use this for initialization
    void Start()
    {
        m_bIsFirstMusic = true;
        m_iIsMusicOn = PlayerPrefs.GetInt("IsMusicOn", 0);
    }

    /// <summary>
    /// Rearms the opening clip so the next PlayMusic call starts it again.
    /// </summary>
    public void DefineMusic()
    {
        m_bIsFirstMusic = true;
    }

    // Update is called once per frame
    void Update()
    {
        m_iIsMusicOn = PlayerPrefs.GetInt("IsMusicOn");
        if (m_iIsMusicOn == 0)
            PlayMusic();
        else
            audio.Stop();
    }

    public void PlayMusic()
    {
        if (m_bIsFirstMusic && (PlayerPrefs.GetInt("Match", 1) == 1))
        {
            audio.loop = false;
            audio.clip = OpeningSong;
            audio.Play();
            m_bIsFirstMusic = false;
        }
        else if (m_bIsFirstMusic)
        {
            audio.loop = false;
            audio.clip = OpeningOtherMatches;
            audio.Play();
            m_bIsFirstMusic = false;
        }

        // Switches to the looping clip whenever nothing is playing, including after the one-shot
        // opening ends.
        if (!audio.isPlaying)
        {
            audio.clip = InGameSong;
            audio.loop = true;
            audio.Play();
        }
    }

    public void MuteOnLoading()
    {
        audio.mute = true;
        GameObject.Find("SeasonController").GetComponent<SeasonController>().StopReferee();
        PanelManager.BringInImmediate("PanelLoad", UIPanelManager.MENU_DIRECTION.Forwards);

        // The banner is only destroyed when the NoAds purchase is not stored.
        if (PlayerPrefs.GetInt(Config.NoAds, 0) == 0)
            AdMobAndroid.destroyBanner();

        Application.LoadLevel("MainMenu");
    }

    public void MuteOnLoadingPause()
    {
        FlurryAndroid.logEvent("selectMatchPause", false);

        MuteOnLoading();
    }

    public void MuteOnLoadingGameStatus()
    {
        FlurryAndroid.logEvent("selectMatchGameStatus", false);

        MuteOnLoading();
    }
}
