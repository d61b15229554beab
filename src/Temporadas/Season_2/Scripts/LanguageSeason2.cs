using UnityEngine;

/// <summary>
/// Season 2 texts. Portuguese and English write Config.SelectedLanguage and the saved preference
/// before re-running Awake, so the texts refresh immediately.
/// </summary>
public class LanguageSeason2 : MonoBehaviour {

	//Variavei dos creditos da tela de carregamento do jogo - S2
    public SpriteText TutorialS2M1;			
	//Variaveis do carregamento do jogo
	public SpriteText Loading;

	// Variaveis dos texto da loja - S2 - Extrashot/Killmode/NoAds/DoubleScore
	public SpriteText PopupKidsModeSeason2;
	public SpriteText PopupNoadsSeason2;
	public SpriteText PopupDoubleScoreSeason2;
	public SpriteText PopupExtrashot1Season2;
	public SpriteText PopupExtrashot2Season2;
	
	/// <summary>
	/// ENGLISH is the default when nothing is saved; values other than ENGLISH or PORTUGUESE leave
	/// the texts as they are. All seven fields must be assigned or this throws partway.
	/// </summary>
	void Awake()
	{
		
			//Troca o idioma do jogo - S2
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
	    	TutorialS2M1.Text = "ally";
			Loading.Text = "Loading ...";
			
			PopupKidsModeSeason2.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoadsSeason2.Text = "Want to buy Noads?";
			PopupDoubleScoreSeason2.Text = "Want to buy Double Score Stars? Get double score on all stars.";
			PopupExtrashot1Season2.Text = "Want to buy Extra Shot? One extra shot on all matches.";
			PopupExtrashot2Season2.Text = "Want to buy Extra Shot? One extra shot on all matches.";
		}
		
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
	    	TutorialS2M1.Text = "aliado";
			Loading.Text = "Carregando";

			PopupKidsModeSeason2.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoadsSeason2.Text = "Quer comprar para retirar as propagandas?";
			PopupDoubleScoreSeason2.Text = "Quer comprar pontos dobrados da estrela? Obter pontos dobrados em todas estrelas";
			PopupExtrashot1Season2.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			PopupExtrashot2Season2.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
		}
	}

	void Update()
	{
	}
	
	//Funcao para trocar o idioma do jogo para portugues S2
	public void Portuguese()
	{
		//Linguagem internacional
		Config.SelectedLanguage = Config.eLANGUAGE.PORTUGUESE;
		
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);

		//Atualiza o script de troca de texto
		Awake();
	}
	
	//Funcao para trocar o idioma do jogo para ingles S2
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
