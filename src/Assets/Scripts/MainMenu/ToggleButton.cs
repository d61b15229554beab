/*
 * Keeps two toggle buttons in step with the IsSoundOn and IsMusicOn preferences. Start sets each
 * toggle from its stored value, and each handler writes 1 when its toggle's state is 1, otherwise
 * 0.
 */
using UnityEngine;

public class ToggleButton : MonoBehaviour {
    public UIStateToggleBtn ToggleSoundBtn;
    public UIStateToggleBtn ToggleMusicBtn;

    public void Start()
    {
        //Toggle já inicia desligada, então apenas ligar a Music 

        if (PlayerPrefs.GetInt("IsMusicOn", 0) == 1)
            ToggleMusicBtn.SetToggleState(1);

        if (PlayerPrefs.GetInt("IsSoundOn", 0) == 1)
            ToggleSoundBtn.SetToggleState(1);
    }


    public void ToggleSound()
    {
        // MuteSound treats a stored 1 as muted.
        if (ToggleSoundBtn.StateNum == 1)
            PlayerPrefs.SetInt("IsSoundOn", 1);
        else
            PlayerPrefs.SetInt("IsSoundOn", 0);
    }

    public void ToggleMusic()
    {
        if (ToggleMusicBtn.StateNum == 1)
            PlayerPrefs.SetInt("IsMusicOn", 1);
        else
            PlayerPrefs.SetInt("IsMusicOn", 0);
    }
}
