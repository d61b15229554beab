using UnityEngine;

/// <summary>
/// Season 1 texts for the stored language. Portuguese and English set both Config.SelectedLanguage,
/// which lasts for the session, and the saved preference, which lasts across runs. They then re-run
/// Awake so the texts change at once.
/// </summary>
public class LanguageSeason1: MonoBehaviour
{
	//Variavei dos creditos da tela de carregamento do jogo - S1
    public SpriteText Tutorial1S1M1;
    public SpriteText Tutorial2S1M1;
    public SpriteText Tutorial3S1M1;
	//Variaveis do antes de jogar o jogo - S1
	public SpriteText TutorialS1M2;
	public SpriteText TutorialS1M3;
	public SpriteText TutorialS1M4;
	public SpriteText TutorialS1M5;
	public SpriteText TutorialS1M6;
	public SpriteText TutorialS1M7;
	//Variaveis do carregamento do jogo
	public SpriteText Loading;

	// Variaveis dos texto da loja - S1 - Extrashot/Killmode/NoAds/DoubleScore
	public SpriteText PopupKidsModeSeason1;
	public SpriteText PopupNoadsSeason1;
	public SpriteText PopupDoubleScoreSeason1;
	public SpriteText PopupExtrashot1Season1;
	public SpriteText PopupExtrashot2Season1;

	/// <summary>
	/// Reads the preference with ENGLISH as the default; any other stored value, such as SPANISH,
	/// leaves the texts unchanged. Every public field must be assigned or this throws partway
	/// through.
	/// </summary>
	void Awake()
	{
		
			//Troca o idioma do jogo - S1
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
	    	Tutorial1S1M1.Text = "DON'T STOP HERE";
	    	Tutorial2S1M1.Text = "Make the goal";
	    	Tutorial3S1M1.Text = "anywhere!";
			TutorialS1M2.Text = "avoid or lose one shot!";
			TutorialS1M3.Text = "Extra Points!";
			TutorialS1M4.Text = "Ice Bouncy Cubes";
			TutorialS1M5.Text = "Cancel!";
			TutorialS1M6.Text = "Wooden logs don't bounce!";
			TutorialS1M7.Text = "Beat the GK!";
		
			Loading.Text = "Loading ...";
			
			PopupKidsModeSeason1.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoadsSeason1.Text = "Want to buy Noads?";
			PopupDoubleScoreSeason1.Text = "Want to buy Double Score Stars? Get double score on all stars.";
			// The two extra-shot popups get the same text in both languages.
			PopupExtrashot1Season1.Text = "Want to buy Extra Shot? One extra shot on all matches.";
			PopupExtrashot2Season1.Text = "Want to buy Extra Shot? One extra shot on all matches.";			
		}
		
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
	    	Tutorial1S1M1.Text = "Nao Pare aqui";
	    	Tutorial2S1M1.Text = "Marque o gol";
	    	Tutorial3S1M1.Text = "Qualquer lugar!";
			TutorialS1M2.Text = "Evite ou perca uma tacada";
			TutorialS1M3.Text = "Ponto extra!";
			TutorialS1M4.Text = "Rebate quando colide com o gelo";
			TutorialS1M5.Text = "Cancela!";
			TutorialS1M6.Text = "Tronco de madeira desliza";
			TutorialS1M7.Text = "Bater o goleiro!";

			Loading.Text = "Carregando";
			
			PopupKidsModeSeason1.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoadsSeason1.Text = "Quer comprar para retirar as propagandas?";
			PopupDoubleScoreSeason1.Text = "Quer comprar pontos dobrados da estrela? Obter pontos dobrados em todas estrelas";
			PopupExtrashot1Season1.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			PopupExtrashot2Season1.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
		}
	}

	void Update()
	{
	}
	
	//Funcao para trocar o idioma do jogo para portugues S1
	public void Portuguese()
	{
		//Linguagem internacional
		Config.SelectedLanguage = Config.eLANGUAGE.PORTUGUESE;
		
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);

		//Atualiza o script de troca de texto
		Awake();
	}
	
	//Funcao para trocar o idioma do jogo para ingles S1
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
