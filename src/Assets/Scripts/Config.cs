/*
 * Holds the game's global settings as public static fields that other scripts use directly: store
 * product identifiers, leaderboard and achievement identifiers, store and rating links, analytics
 * and ad keys, season counts, season-list panel positions, and the language, progression and match
 * enumerations. There is no logic here, and the season language scripts write SelectedLanguage.
 * Only SelectedLanguage and International lack initializers, so they start as ENGLISH and false
 * until some script sets them.
 */
using UnityEngine;

public class Config {
	
	public static string GameID = "penguinsrevenge";
	
	//Orientação do jogo
	public static string Orientation = "portrait";
	//iOS e Android
	public static string Device = "android";
	
	//Advertising
	public static string AdWhirlID = "YOUR_ADWHIRL_ID";
	public static string FlurryID = "YOUR_FLURRY_ID";
	
	//Links
	public static string Rating = "YOUR_APP_STORE_ID";
	public static string MoreGamesIOS = "itms-apps://ax.search.itunes.apple.com/WebObjects/MZSearch.woa/wa/search?media=software&term=Bratevex%20Game%20Studios";
	
	//IAP
	public static string NoAds = "com.bratevex.fox.noads";
	public static string KidsMode = "com.bratevex.fox.kidmode";
	public static string ExtraShot1 = "com.bratevex.fox.extrashot";
	public static string ExtraShot2 = "com.bratevex.fox.secondextrashot";
	public static string Season45 = "com.bratevex.fox.season45";
	public static string DoubleScore = "com.bratevex.fox.doublescore";
	
	//Leaderboard
	public static string Leaderboard_S1 = "922487";
	public static string Leaderboard_S2 = "922497";
	public static string Leaderboard_S3 = "922507";
	public static string Leaderboard_S4 = "922517";
	public static string Leaderboard_S5 = "922527";
	public static string Leaderboard_Champ = "922537";
	
	//Achievements
	public static string Ach_first_steps = "1218182"; 
	public static string Ach_perfectionist = "1221972"; 
	public static string Ach_all_over = "1221982"; 
	public static string Ach_meant_great = "1221992"; 
	public static string Ach_beat_wolves = "1222002"; 
	public static string Ach_beat_bears = "1222012"; 
	public static string Ach_beat_both = "1222022"; 
	public static string Ach_aim_gold = "1222032"; 
	public static string Ach_first_gold = "1222042"; 
	public static string Ach_good_bad = "1222052"; 
	public static string Ach_do_better = "1222062"; 
	public static string Ach_goal = "1222072"; 
	public static string Ach_traveler = "1222082"; 
	public static string Ach_untouchable = "1222092"; 
	public static string Ach_team_work = "1222102"; 
	public static string Ach_score_master = "1222112"; 
	public static string Ach_dreams_over = "1222122"; 
	public static string Ach_free_falling = "1222132"; 
	public static string Ach_referee = "1222142"; 
	public static string Ach_close = "1222152"; 
	public static string Ach_master_shooter = "1222162"; 
	public static string Ach_goal_hitter = "1222182"; 
	public static string Ach_flying_puck = "1222192"; 
	public static string Ach_air_target = "1222202"; 
	public static string Ach_between_legs = "1222212"; 
	public static string Ach_bounce_master = "1222222"; 
	public static string Ach_up_air = "1222232";
	
	//Idiomas disponiveis no jogo
	public enum eLANGUAGE 
	{
		/// <summary>
		/// Values are cast to int and saved under the "Language" player preference, so ENGLISH is
		/// 0, PORTUGUESE 1 and SPANISH 2. Reordering these members would change the meaning of
		/// values already stored on a device.
		/// </summary>
		ENGLISH,
		PORTUGUESE,
		SPANISH
	}
	
	//Progresso do jogador nas temporadas
	public enum ePROGRESSION
	{
		/// <summary>
		/// NOSEASON takes 0, so each season member casts to its own number, SEASON1 to 1 through
		/// SEASON5 to 5.
		/// </summary>
		NOSEASON,
		SEASON1,
		SEASON2,
		SEASON3,
		SEASON4,
		SEASON5
	}
	
	//Partidas de cada temporada
	public enum eMATCHES
	{
		MATCH0,
		MATCH1
	}
	
	/// <summary>
	/// TOTALSEASONS agrees with the five SEASON entries of ePROGRESSION.
	/// </summary>
	public static int TOTALSEASONS = 5;
	public static int TOTALMATCHES = 10;
	
	//Posicao da lista de temporadas
	public static float PANELSEASON1 = 0f;
	/// <summary>
	/// The five positions run evenly from 0 to 1, with season n at (n - 1) / 4, so season 3 sits at
	/// 2 / 4 = 0.5.
	/// </summary>
	public static float PANELSEASON2 = 0.25f;
	public static float PANELSEASON3 = 0.5f;
	public static float PANELSEASON4 = 0.75f;
	public static float PANELSEASON5 = 1f;
	
	//Link para a avaliacao do jogo na loja de cada pais
	public static string RatingIDAndroid = "market://details?id=com.bratevex.penguinsrevenge";
	
	//Link para mais jogos
	public static string MoreGamesAndroid = "market://search?q=pub:Bratevex%20Game%20Studios";
	
	//Licensa android
	public static string AndroidPublicKey = "YOUR_ANDROID_PUBLIC_KEY";
	
	//IDs do Admob
	public static string AdMobID = "YOUR_ADMOB_ID";
	
	//IDs do Flurry
	public static string FlurryIDAndroid = "YOUR_FLURRY_ANDROID_ID";
	
	//Linguagem atual do jogo
	public static Config.eLANGUAGE SelectedLanguage;
	
	//Internacional
	public static bool International;
}
