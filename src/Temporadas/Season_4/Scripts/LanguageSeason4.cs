using UnityEngine;

/// <summary>
/// Season 4 texts, including the Stop, Fire and Puck tutorial labels. Portuguese and English set
/// Config.SelectedLanguage and the saved preference, then re-run Awake to refresh.
/// </summary>
public class LanguageSeason4 : MonoBehaviour {

	//Variavei dos creditos da tela de carregamento do jogo - S4
    public SpriteText TutorialS4M3;
	
	//Variaveis do carregamento do jogo - S4
	public SpriteText Loading;

	// Variaveis dos texto da loja - S4 - Extrashot/Killmode/NoAds/DoubleScore
	public SpriteText PopupKidsModeSeason4;
	public SpriteText PopupNoadsSeason4;
	public SpriteText PopupDoubleScoreSeason4;
	public SpriteText PopupExtrashot1Season4;
	public SpriteText PopupExtrashot2Season4;
	
	// Variaveis da Season 4
	public SpriteText TutorialS4M5;
	public SpriteText Tutorial1S4M5;
	public SpriteText Tutorial2S4M5;
	
	void Awake()
	{
		
		// Defaults to ENGLISH when unset; only ENGLISH and PORTUGUESE are handled, so other values
		// leave the labels untouched. All ten fields must be assigned or this throws partway.
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			//Variavei dos creditos da tela de carregamento do jogo - S4	
	    	TutorialS4M3.Text = "They shot for you!";
			
			//New trasnlation season4
			TutorialS4M5.Text = "Stop";
			Tutorial1S4M5.Text = "Fire";
			Tutorial2S4M5.Text = "Puck";
	
			//Carregamento do jogo - S4
			Loading.Text = "Loading ...";
			
			PopupKidsModeSeason4.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoadsSeason4.Text = "Want to buy Noads?";
			PopupDoubleScoreSeason4.Text = "Want to buy Double Score Stars? Get double score on all stars.";
			PopupExtrashot1Season4.Text = "Want to buy Extra Shot? One extra shot on all matches.";
			PopupExtrashot2Season4.Text = "Want to buy Extra Shot? One extra shot on all matches.";
		}
		
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
			//Variavei dos creditos da tela de carregamento do jogo - S4
	    	TutorialS4M3.Text = "Eles atiram para voce!";
			
			//New trasnlation season4
			TutorialS4M5.Text = "Pare";
			Tutorial1S4M5.Text = "Fogo";
			// The puck label reads the same in both languages.
			Tutorial2S4M5.Text = "Puck";
	
			//Carregamento do jogo - S4
			Loading.Text = "Carregando";
			
			PopupKidsModeSeason4.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoadsSeason4.Text = "Quer comprar para retirar as propagandas?";
			PopupDoubleScoreSeason4.Text = "Quer comprar pontos dobrados da estrela? Obter pontos dobrados em todas estrelas";
			PopupExtrashot1Season4.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			PopupExtrashot2Season4.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			
		}
	}

	void Update()
	{
	}
	
	//Funcao para trocar o idioma do jogo para portugues S4
	public void Portuguese()
	{
		//Linguagem internacional
		Config.SelectedLanguage = Config.eLANGUAGE.PORTUGUESE;
		
		
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);

		//Atualiza o script de troca de texto
		Awake();
	}
	
	//Funcao para trocar o idioma do jogo para ingles S4
	public void English()
	{
		//Linguagem internacional
		Config.SelectedLanguage = Config.eLANGUAGE.ENGLISH;
		
		
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.ENGLISH);
		
		//Atualiza o script de troca de texto
		Awake();
	}
}
