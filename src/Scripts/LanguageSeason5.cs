/*
 * Sets the season-5 menu labels to English or Portuguese from the saved "Language" preference.
 * Awake reads the preference and fills every label. Portuguese() and English() save a new choice,
 * update Config.SelectedLanguage and then call Awake again, so the labels change at once without
 * reloading the scene.
 */
using UnityEngine;

public class LanguageSeason5 : MonoBehaviour {

    public SpriteText Loading;
    public SpriteText PopupKidsModeSeason5;
    public SpriteText PopupNoadsSeason5;
    public SpriteText PopupDoubleScoreSeason5;
    public SpriteText PopupExtrashot1Season5;
    public SpriteText PopupExtrashot2Season5;
	
	void Awake () {
		// An unset preference counts as English. A stored value that matches neither language
		// skips both blocks, so the labels keep whatever text they had before.
		if (PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			Loading.Text = "Loading ...";
			PopupKidsModeSeason5.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoadsSeason5.Text = "Want to buy Noads?";
			PopupDoubleScoreSeason5.Text = "Want to buy Double Score Stars? Get double score on all stars.";
			PopupExtrashot1Season5.Text = "Want to buy Extra Shot? One extra shot on all matches.";
			PopupExtrashot2Season5.Text = "Want to buy Extra Shot? One extra shot on all matches.";
		}
		
		if (PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
			Loading.Text = "Carregando";
			PopupKidsModeSeason5.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoadsSeason5.Text = "Quer comprar para retirar as propagandas?";
			PopupDoubleScoreSeason5.Text = "Quer comprar pontos dobrados da estrela? Obter pontos dobrados em todas estrelas";
			PopupExtrashot1Season5.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			PopupExtrashot2Season5.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
		}
	}

	//======================== LANGUAGE ========================
	
	public void Portuguese()
	{
		Config.SelectedLanguage = Config.eLANGUAGE.PORTUGUESE;
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);
		// Calling Awake again is what refreshes the visible labels. It must run after the SetInt
		// above, because Awake reads the preference rather than Config.SelectedLanguage.
		Awake();
	}
	
	public void English()
	{
		Config.SelectedLanguage = Config.eLANGUAGE.ENGLISH;
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.ENGLISH);
		Awake();
	}
}
