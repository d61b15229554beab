/*
 * Fills the scene's SpriteText labels with English or Portuguese strings according to the integer
 * saved under the "Language" player preference. It then asks every active object tagged "Skip" to
 * reinitialise through its TranslateSkip component. Awake does this once at load, and the public
 * Portuguese and English handlers reuse it. Each handler restarts the house banner loader, saves
 * the new preference, swaps which flag buttons are hidden, and finally calls Awake again so the
 * labels are rewritten in the chosen language.
 */
using UnityEngine;

public class Language : MonoBehaviour
{
	//Variavei dos creditos do jogo
    public SpriteText GerenteProgramacao;
    public SpriteText GerenteProjetos;
    public SpriteText DiretorArts;
    public SpriteText Programacao;
    public SpriteText GameArts;
    public SpriteText Sound;
    public SpriteText DiretorComercial;
    public SpriteText DiretorPD;
	
	//Variavei da loja do jogo
	public SpriteText ShopSecretsAchievements;
	public SpriteText ShopDoubleScoreZone;
	public SpriteText ShopExtraShot;
	public SpriteText ShopExtraShot1;
	public SpriteText ShopKidmode;
	public SpriteText ShopNoads;
	public SpriteText ShopSeason45;
	
	//Variavei da descricao da loja
	public SpriteText ShopSecretsAchievementsDescription;
	public SpriteText ShopDoubleScoreZoneDescription;
	public SpriteText ShopExtraShotDescription;
	public SpriteText ShopExtraShot1Description;
	public SpriteText ShopKidmodeDescription;
	public SpriteText ShopNoadsDescription;
	public SpriteText ShopSeason45Description;
	
	//Variavei da preços unlocked da loja
	public SpriteText ShopSecretsAchievementsUnlocked;
	public SpriteText ShopDoubleScoreZoneUnlocked;
	public SpriteText ShopExtraShotUnlocked;
	public SpriteText ShopExtraShot1Unlocked;
	public SpriteText ShopKidmodeUnlocked;
	public SpriteText ShopNoadsUnlocked;
	public SpriteText ShopSeason45Unlocked;
	
	//Variavei da janela de reseta o jogo
    public SpriteText Loading;
    public SpriteText ResetTitle;
    public SpriteText ResetTitle1;
    public SpriteText ResetText;
    public SpriteText ResetText1;
	
	//Variavei dos botoes de opcões
    public SpriteText OptionsTitle;
    public SpriteText OptionsButtonStory;
    public SpriteText OptionsButtonCredits;
    public SpriteText OptionsButtonReset;
    public SpriteText OptionsButtonAchievements;

	//Variavei do texto das estorias
	public SpriteText StoryTitle;
	public SpriteText StoryButtonInicio;
	public SpriteText StoryButtonSeason1;
	public SpriteText StoryButtonSeason2;
	public SpriteText StoryButtonSeason3;
	public SpriteText StoryButtonSeason4;
	public SpriteText StoryButtonFinal;

	//Variavei dos texto das conquistas secretas
	public SpriteText Secrets;
	public SpriteText SecretsText;
	public SpriteText SecretsText1;	
	public SpriteText SecretsText2;	
	public SpriteText SecretsText3;
			
	//Variavei dos texto final das temporadas
	public SpriteText SeasonBuyText;
	public SpriteText SeasonBuyText1;
	public SpriteText SeasonBuyText2;
	public SpriteText ClickBuyText;
	public SpriteText ClickBuyText1;
	public SpriteText ClickBuyText2;
	
	// Variaveis dos texto da loja - Extrashot/Killmode/NoAds
	public SpriteText PopupKidsMode;
	public SpriteText PopupNoads;

	//Variaveis das bandeiras de trocas do idioma do jogo
    public UIButton Brasil;
    public UIButton BrasilAtivate;
    public UIButton Usa;
    public UIButton UsaAtivate;
	
	/// <summary>
	/// Unity calls this once when the object loads, and Portuguese and English call it again
	/// directly. Each pass rewrites the labels from the saved preference, which defaults to ENGLISH
	/// when the key has never been set.
	/// </summary>
	void Awake()
	{
		
		// The stored int is tested against each enum value in two independent ifs. A stored
		// SPANISH (2) or any other value matches neither, so every label keeps whatever text it
		// already had.
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
	    	GerenteProgramacao.Text = "Programming Manager";
	    	GerenteProjetos.Text = "Project Manager";
	    	DiretorArts.Text = "art Director";
	    	Programacao.Text = "Game Design / Programming";
	    	GameArts.Text = "Game art";
	    	Sound.Text = "Music & Sound";
	    	DiretorComercial.Text = "COMERCIaL DIRECTOR";
	    	DiretorPD.Text = "P&D Director";
			
			ShopSecretsAchievements.Text = "Secrets achievements";
			ShopDoubleScoreZone.Text = "Double score stars";
			ShopExtraShot.Text = "Extra Shot";
			ShopExtraShot1.Text = "Extra Shot";
			ShopKidmode.Text = "Kids Mode";
			ShopNoads.Text = "No ads";
			ShopSeason45.Text = "Seasons 4 & 5";
			
			ShopSecretsAchievementsDescription.Text = "Rate us and get to know the secrets achievements.";
			ShopDoubleScoreZoneDescription.Text = "Get double score on all stars.";
			ShopExtraShotDescription.Text = "One extra shot on all matches.";
			ShopExtraShot1Description.Text = "One extra shot on all matches.";
			ShopKidmodeDescription.Text = "Fun for kids - Unlimited shots on all matches.";
			ShopNoadsDescription.Text = "Get rid off ads!";
			ShopSeason45Description.Text = "Get Seasons 4 & 5.";
			
			ShopSecretsAchievementsUnlocked.Text = "unlocked";
			ShopDoubleScoreZoneUnlocked.Text = "unlocked";
			ShopExtraShotUnlocked.Text = "unlocked";
			ShopExtraShot1Unlocked.Text = "unlocked";
			ShopKidmodeUnlocked.Text = "unlocked";
			ShopNoadsUnlocked.Text = "unlocked";
			ShopSeason45Unlocked.Text = "unlocked";
			
			Loading.Text = "Loading";
			ResetTitle.Text = "Reset";
			ResetText.Text = "Reset all player's data?";
			ResetTitle1.Text = "Reset";
			ResetText1.Text = "all data reseted!";
			
			OptionsTitle.Text = "Options";
			OptionsButtonStory.Text = "STORY";
			OptionsButtonCredits.Text = "CREDITS";
			OptionsButtonReset.Text = "RESET";
			OptionsButtonAchievements.Text = "ACHIEVEMENTS";
			
			StoryTitle.Text = "Stories";
			StoryButtonInicio.Text = "INTRODUCTION";
			StoryButtonSeason1.Text = "SEASON 1";
			StoryButtonSeason2.Text = "SEASON 2";
			StoryButtonSeason3.Text = "SEASON 3";
			StoryButtonSeason4.Text = "SEASON 4";
			StoryButtonFinal.Text = "FINAL";
			
			Secrets.Text = "achievements";
			// The hint numbers are part of the strings themselves, so reordering these fields
			// would not renumber the hints.
			SecretsText.Text = "1 - Hit the upper goal post.";
			SecretsText1.Text = "2 - Cancel 2 shots in a row.";	
			SecretsText2.Text = "3 - Make a goal between the goal keeper's legs.";
			SecretsText3.Text = "4 - Make your puck bounce through 3 walls with a single shot.";
			
			// The three SeasonBuyText and three ClickBuyText labels get identical strings, but
			// each is a separate reference and must be assigned on its own.
			SeasonBuyText.Text = "want to buy Season 3, 4 and 5?";
			SeasonBuyText1.Text = "want to buy Season 3, 4 and 5?";
			SeasonBuyText2.Text = "want to buy Season 3, 4 and 5?";
			ClickBuyText.Text = "Click here!";
			ClickBuyText1.Text = "Click here!";
			ClickBuyText2.Text = "Click here!";
			
			PopupKidsMode.Text = "Want to buy Kids Mode? Unlimited shots on all matches.";
			PopupNoads.Text = "Want to buy Noads?";
		}
		
		// This block sets the same labels as the English block. A label added to only one of the
		// two blocks keeps the previous language's text after a switch.
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
	    	GerenteProgramacao.Text = "Gerente de P&D";
	    	GerenteProjetos.Text = "Gerente do Projeto";
	    	DiretorArts.Text = "Diretor de Arte";
	    	Programacao.Text = "Game Design / Programadores";
	    	GameArts.Text = "Artista";
	    	Sound.Text = "Musica e Sons";
	    	DiretorComercial.Text = "Diretor Comercial";
	    	DiretorPD.Text = "Diretor de P&D";

			ShopSecretsAchievements.Text = "Conquistas Secretas";
			ShopDoubleScoreZone.Text = "Dobro de Pontos na Zona";
			ShopExtraShot.Text = "Tacada Extra";
			ShopExtraShot1.Text = "Tacada Extra";
			ShopKidmode.Text = "Tacadas Ilimitadas";
			ShopNoads.Text = "Sem Propagandas";
			ShopSeason45.Text = "Temporadas 4 & 5";

			ShopSecretsAchievementsDescription.Text = "Avalie o jogo e veja as conquistas secretas";
			ShopDoubleScoreZoneDescription.Text = "Obter pontos dobrados em todas estrelas";
			ShopExtraShotDescription.Text = "Uma tacada extra em todas partidas";
			ShopExtraShot1Description.Text = "Uma tacada extra em todas partidas";
			ShopKidmodeDescription.Text = "Tacadas ilimitas em todas as partidas";
			ShopNoadsDescription.Text = "Retira as propagandas";
			ShopSeason45Description.Text = "Habilita as Temporadas 4 & 5";
			
			ShopSecretsAchievementsUnlocked.Text = "desbloqueado";
			ShopDoubleScoreZoneUnlocked.Text = "desbloqueado";
			ShopExtraShotUnlocked.Text = "desbloqueado";
			ShopExtraShot1Unlocked.Text = "desbloqueado";
			ShopKidmodeUnlocked.Text = "desbloqueado";
			ShopNoadsUnlocked.Text = "desbloqueado";
			ShopSeason45Unlocked.Text = "desbloqueado";
	
			Loading.Text = "Carregando";
			ResetTitle.Text = "Reiniciar";
			ResetText.Text = "Reiniciar todos dados do jogador?";
			ResetTitle1.Text = "Reiniciar";
			ResetText1.Text = "Todo dados reiniciado!";
		
			OptionsTitle.Text = "Escolha";
			OptionsButtonStory.Text = "ESTORIAS";
		    OptionsButtonCredits.Text = "CREDITOS";
		    OptionsButtonReset.Text = "REINICIAR";
		    OptionsButtonAchievements.Text = "CONQUISTAS";
			
			StoryTitle.Text = "Estorias";
			StoryButtonInicio.Text = "INICIO";
			StoryButtonSeason1.Text = "TEMP. 1";
			StoryButtonSeason2.Text = "TEMP. 2";
			StoryButtonSeason3.Text = "TEMP. 3";
			StoryButtonSeason4.Text = "TEMP. 4";
			StoryButtonFinal.Text = "FINAL";
			
			Secrets.Text = "conquistas";
			SecretsText.Text = "1 - Acertar trave superior.";
			SecretsText1.Text = "2 - Cancelar 2 tacadas seguidamente.";	
			SecretsText2.Text = "3 - Marcar gol entre as pernas do goleiro.";
			SecretsText3.Text = "4 - Fazer o puck ter contato com 3 paredes em 1 tacada.";
			
			SeasonBuyText.Text = "Quer comprar Temporada 3, 4 & 5?";
			SeasonBuyText1.Text = "Quer comprar Temporada 3, 4 & 5?";
			SeasonBuyText2.Text = "Quer comprar Temporada 3, 4 & 5?";
			ClickBuyText.Text = "Clique aqui!";
			ClickBuyText1.Text = "Clique aqui!";
			ClickBuyText2.Text = "Clique aqui!";
			
			PopupKidsMode.Text = "Quer comprar tacadas ilimitadas? Tacadas ilimitas em todas as partidas.";
			PopupNoads.Text = "Quer comprar para retirar as propagandas?";	
		}

		//Acha os objetos para realizar a troca do idioma
		GameObject[] TranslateObjects = GameObject.FindGameObjectsWithTag("Skip");
		// FindGameObjectsWithTag returns only active objects, so inactive Skip-tagged objects are
		// not reinitialised. Each found object must carry a TranslateSkip component, because
		// GetComponent returns null otherwise and Init would throw. Init runs after the labels
		// above are set, on every Awake pass.
		foreach(GameObject obj in TranslateObjects)
    	{
        	obj.GetComponent<TranslateSkip>().Init();
    	}		
	}

	//Funcao para trocar o idioma do jogo para portugues
	public void Portuguese()
	{
		// Start is invoked by hand because Unity runs it only once per component. GameObject.Find
		// returns null when no active object named HouseAdBannerLoader exists, and the call then
		// throws.
		GameObject.Find("HouseAdBannerLoader").GetComponent<HouseBanner>().Start();
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.PORTUGUESE);
		//Altera as bandeiras de acordo com o idioma.
		BrasilAtivate.Hide(false);
		// Portuguese un-hides BrasilAtivate and Usa and hides Brasil and UsaAtivate, while English
		// passes the opposite argument to each button.
		Brasil.Hide(true);
		Usa.Hide(false);
		UsaAtivate.Hide(true);
		//Atualiza o script de troca de texto
		Awake();
	}
	
	//Funcao para trocar o idioma do jogo para ingles
	public void English()
	{
		// The preference must be saved before the closing Awake call, which reads it back;
		// swapping those two steps would redraw the labels in the previous language.
		GameObject.Find("HouseAdBannerLoader").GetComponent<HouseBanner>().Start();
		//Seta as preferencias do idioma do jogo
		PlayerPrefs.SetInt("Language", (int) Config.eLANGUAGE.ENGLISH);
		//Altera as bandeiras de acordo com o idioma.
		BrasilAtivate.Hide(true);
		Brasil.Hide(false);
		Usa.Hide(true);
		UsaAtivate.Hide(false);
		//Atualiza o script de troca de texto
		Awake();
	}
}
