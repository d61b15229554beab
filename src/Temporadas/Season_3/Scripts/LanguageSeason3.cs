using UnityEngine;

/// <summary>
/// Season 3 texts: only the loading label and the five shop popups. Portuguese and English save the
/// choice to Config.SelectedLanguage and to the preference before re-running Awake.
/// </summary>
public class LanguageSeason3 : MonoBehaviour {

	//Variaveis do carregamento do jogo
	public SpriteText Loading;

	// Variaveis dos texto da loja - S3 - Extrashot/Killmode/NoAds/DoubleScore
	public SpriteText PopupKidsModeSeason3;
	public SpriteText PopupNoadsSeason3;
	public SpriteText PopupDoubleScoreSeason3;
	public SpriteText PopupExtrashot1Season3;
	public SpriteText PopupExtrashot2Season3;
	
	/// <summary>
	/// Falls back to ENGLISH when no language is saved; a stored SPANISH or unknown value matches
	/// neither block and changes nothing. Every field must be assigned.
	/// </summary>
	void Awake()
	{
		
			//Troca o idioma do jogo - S3
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			Loading.Text = "Loading ...";
			
			PopupKidsModeSeason3.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoadsSeason3.Text = "Want to buy Noads?";
			PopupDoubleScoreSeason3.Text = "Want to buy Double Score Stars? Get double score on all stars.";
			PopupExtrashot1Season3.Text = "Want to buy Extra Shot? One extra shot on all matches.";
			PopupExtrashot2Season3.Text = "Want to buy Extra Shot? One extra shot on all matches.";
		}
		
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
			Loading.Text = "Carregando";
			
			PopupKidsModeSeason3.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoadsSeason3.Text = "Quer comprar para retirar as propagandas?";
			PopupDoubleScoreSeason3.Text = "Quer comprar pontos dobrados da estrela? Obter pontos dobrados em todas estrelas";
			PopupExtrashot1Season3.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
			PopupExtrashot2Season3.Text = "Quer comprar tacada extra? Uma tacada extra em todas partidas";
		}
	}

	void Update()
	{
	}
	
	//Funcao para trocar o idioma do jogo para portugues S3
	public void Portuguese()
	{
		//Linguagem internacional
		Config.SelectedLanguage = Config.eLANGUAGE.PORTUGUESE;
		
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);

		//Atualiza o script de troca de texto
		Awake();
	}
	
	//Funcao para trocar o idioma do jogo para ingles S3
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
