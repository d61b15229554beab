/*
 * Menu handlers for choosing a match. Selection forwards the match and season to
 * LoadControllerMenu and logs an analytics event. SelectiononGame either sends a player without
 * the Season45 purchase back to the menu, or stores the choice and loads the season's scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectMatch : MonoBehaviour {

    public int MatchID;
    public int SeasonID;
    
    public UIPanelManager PanelManager;

	public void Selection()
    {
        GameObject.Find("LoadControllerMenu").GetComponent<LoadControllerMenu>().SetSeasonAndMatch(MatchID, SeasonID);

        Dictionary<string, string> Dic = new Dictionary<string, string>();
        Dic.Add("Matches", "Match " + MatchID);
        FlurryAndroid.logEvent("Season " + SeasonID, Dic, false);
    }

    public void SelectiononGame()
    {
        // Caso nao tenha a Season 4+5, direciona para tela de compras. 
        if ((PlayerPrefs.GetInt(Config.Season45, 0) == 0) && (SeasonID >= 3))
        {
            PlayerPrefs.SetInt("LastSeason", 4);
            PlayerPrefs.SetInt("LastMatch", 0);
            PlayerPrefs.SetInt("MenuFirstPanel", 4);

            PanelManager.BringInImmediate("Loading", UIPanelManager.MENU_DIRECTION.Forwards);
            Application.LoadLevel("MainMenu");
        }
        else
        {
            PlayerPrefs.SetInt("MenuFirstPanel", SeasonID);
            PlayerPrefs.SetInt("Match", MatchID);
            PanelManager.BringInImmediate("Loading", UIPanelManager.MENU_DIRECTION.Forwards);

            if (PlayerPrefs.GetInt(Config.NoAds, 0) == 0)
                AdMobAndroid.destroyBanner();

            // Loads the scene at build index SeasonID + 1, so season 2 loads index 3. The compound
            // assignment also writes that value back into SeasonID.
            Application.LoadLevel(SeasonID += 1);
        }
    }

}
