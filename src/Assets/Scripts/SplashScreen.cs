using UnityEngine;

public class SplashScreen : MonoBehaviour {
    public bool MainMenuFull;
    public UIPanelManager PanelManager;

    public float m_fDuration = 5.0f;

	/// <summary>
	/// Runs every launch, resetting the per-session panel and popup counters.
	/// </summary>
	private void Awake () {
        AdMobAndroid.init(Config.AdMobID);

        PlayerPrefs.SetInt("MenuFirstPanel", 0);
        PlayerPrefs.SetInt("FirstTimePopUp", 0);
        PlayerPrefs.SetInt("CountPopUpGame", 0);
        PlayerPrefs.SetInt("CountDoubleScore", 0);


        //Checa a lingua 
        if (PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) != (int) Config.eLANGUAGE.ENGLISH && PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) != (int) Config.eLANGUAGE.PORTUGUESE) {
            // Any stored language other than English or Portuguese falls back to English.
            PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.ENGLISH);
        }
        
        //Checa se as compras foram todas usadas
        if ((PlayerPrefs.GetInt(Config.KidsMode, 0) == 0) || (PlayerPrefs.GetInt(Config.ExtraShot1, 0) == 0) || (PlayerPrefs.GetInt(Config.ExtraShot2, 0) == 0)) {
            PlayerPrefs.SetInt("GameOver", 0); //Essa linha serve para nao aparecer imagens da tela de compras passadas
            
            // The popup choice applies only while one of the three purchases is missing: 1 when
            // kids mode is owned, 0 otherwise.
            if (PlayerPrefs.GetInt(Config.KidsMode, 0) == 1)
                PlayerPrefs.SetInt("WhatPopUp", 1);  //Kids Mode Dialog
            else
                PlayerPrefs.SetInt("WhatPopUp", 0);    //No Ads Dialog
        }
    }

    // Use this for initialization
    void Start () {
        FlurryAndroid.onStartSession(Config.FlurryID);

        Invoke("PanelGame", m_fDuration);

        PlayerPrefs.SetInt("ALNOVOAds", 0); // Anuncios ALNOVO
        // Back-dated by 600 seconds so the first ad is allowed right away.
        PlayerPrefs.SetFloat("ALNOVOAds Time", Time.time - 600); //Time necessario para se passar até o próximo ad, 600 = 10 min
 

        // The game panel appears after the splash duration, and the menu loads 1.5 seconds later.
        Invoke("FinishSplash", m_fDuration + 1.5f);
	}

    public void PanelGame() {
        PanelManager.BringIn("PanelGame", UIPanelManager.MENU_DIRECTION.Forwards);
    }

    void FinishSplash() {
        //Vai pro Main Menu
        Application.LoadLevel("MainMenu");
    }
}
