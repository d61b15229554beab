/*
 * Draws an immediate-mode rating window while ShowPopup is true. Rate opens the store page, and
 * either button clears ShowPopup so the window is gone on the next GUI pass.
 */
using UnityEngine;


public class RatingPopUp : MonoBehaviour
{
    public bool ShowPopup;
    public Rect m_RectWindowRect = new Rect(20, 20, 120, 50);

    void OnGUI()
    {
        if (ShowPopup)
        {
            // GUI.Window calls DoMyWindow with id 0 on every pass; button rects are relative to
            // the window.
            GUI.Window(0, new Rect(20, 280, 600, 250), DoMyWindow, "Rate!");
        }
    }
    void DoMyWindow(int windowID)
    {
        if (GUI.Button(new Rect(50, 60, 300, 60), "Rate"))
        {
            Application.OpenURL(
                "http://itunes.apple.com/us/app/beat-the-zombies-lite/id462784361?mt=8");
            ShowPopup = false;
        }
        if (GUI.Button(new Rect(50, 140, 300, 60), "Cancel"))
        {
            ShowPopup = false;
        }
    }
}
