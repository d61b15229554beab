/*
 * Runs one match of a season and its scoring. Start reads the chosen season and match from
 * PlayerPrefs, activates only that "Match" object and calls Retry to reset the board. When a goal
 * is reported, Goal computes the total, records a new best through UpdateLeaderboard, and picks a
 * trophy tier with CallTrophy. Two seconds later EndGoal opens the status panel, then Update
 * counts the shown score up in stages and UpdateData advances saved progress. GameOver and
 * EndGameOver handle a loss and may bring in an offer popup before retrying; fields and
 * PlayerPrefs keys carry state between these steps.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeasonController : MonoBehaviour {
	
	public StoreAndroid ScriptStoreAndroid;
	public UIPanelManager PanelManager;
	public SpriteText ScoreLabel, Score, MatchInfo;
	/// <summary>
	/// True while the game is paused; Retry uses it to restart zones and stop the referee before
	/// resetting.
	/// </summary>
	private bool m_bPauseControl;
	/// <summary>
	/// Set by LoadScore; Update then skips the staged count-up and shows the total at once.
	/// </summary>
	private bool m_bLoadScore;
	public Messages MessageManager;
	/// <summary>
	/// Goal stores the score parts here; m_iTotal is the final value, m_iTotalScore the counter
	/// that Update raises toward it.
	/// </summary>
	private int m_iSelectedSeason,m_iSelectedMatch,m_iShotsLeft,m_iTotalScoreZone,m_iTotalScore,m_iTotal,m_iGoalPost;
	private int m_iTimeBonus,m_iRampPuck;	
	public bool AchievementCompleted;
	public AudioController PlayAudio;
	/// <summary>
	/// Match objects gathered by tag; the active match is the one whose name is "Match" followed by
	/// m_iSelectedMatch.
	/// </summary>
	private List<GameObject> m_listMatches;
	public PackedSprite TransparentBG;
	public PackedSprite TrophySprite;
	/// <summary>
	/// Set by UpdateLeaderboard when this run beats the stored best; CallTrophy saves the trophy
	/// only then, and UpdateData plays the stamp and clears it.
	/// </summary>
	private bool bScoreControl,m_bHighScore;
	public PackedSprite HighScoreSprite;
	public AudioClip StampSound;
	/// <summary>
	/// Gates the score count-up in Update; EndGoal sets it, and Update or Retry clear it.
	/// </summary>
	private bool m_bEndGame;
	/// <summary>
	/// Loss count passed in by the match; EndGameOver checks it for 3 or 5, and UpdateData resets
	/// it on a season change.
	/// </summary>
	private int m_iNumberGameOver;
	public MusicPlayer MusicPlayer;
	/// <summary>
	/// Panel that was showing before a popup, so DismissPanelDoubleScore can return to it.
	/// </summary>
	private string m_sLastPanel;
	public Store ScriptStore;
	public Transform HouseAdBanner;
	
	
	private HouseBanner m_hbHouseAdLoader;
	
	// Use this for initialization
	void Start () {
		m_hbHouseAdLoader = GameObject.Find("HouseAdBannerLoader").GetComponent<HouseBanner>();
		// Game time starts frozen; Pause's resume branch is what sets it back to 1.
		Time.timeScale = 0;
		AchievementCompleted = false;
		m_bLoadScore = false;
		// Both keys default to 1 when never saved.
		m_iSelectedSeason = PlayerPrefs.GetInt("MenuFirstPanel",1);
		m_iSelectedMatch = PlayerPrefs.GetInt("Match",1);
		
		m_listMatches = new List<GameObject>();
		m_bPauseControl = false;
		bScoreControl = false;
		
		// Every tagged match is turned off first so that at most one is active; if no name matches
		// below, all stay off.
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("Match"))
		{
			go.SetActiveRecursively(false);
			m_listMatches.Add(go);
		}
		
		for(int i = 0; i < m_listMatches.Count; i++)
		{
			if(m_listMatches[i].name.Equals("Match"+m_iSelectedMatch))
			{
				m_listMatches[i].SetActiveRecursively(true);
				break;
			}
		}
		
		m_bHighScore = false;
		// Retry resets the score fields, positions the ads and initializes the active match.
		Retry();
	}
	
	public void Goal(int iShotsLeft,int iTotalScoreZone,int iRampPuck,int iGoalPosts,int iTimeBonus,int iNumberGameOver)
	{
		GameObject.FindGameObjectWithTag("Puck").audio.Stop();
		MusicPlayer.audio.Stop();
		
		m_iShotsLeft = iShotsLeft;
		m_iTotalScoreZone = iTotalScoreZone;
		m_iTimeBonus = iTimeBonus;
		m_iRampPuck = iRampPuck;
		m_iGoalPost = iGoalPosts;
		
		// The loss count is taken from the match only while the "GameOver" flag is 0 and fewer
		// than 6 losses are recorded.
		if(PlayerPrefs.GetInt("GameOver",0) == 0 && m_iNumberGameOver < 6)
		{
			m_iNumberGameOver = iNumberGameOver;
		}
		
		if(PlayerPrefs.GetInt(Config.KidsMode,0) == 1)
		{
			// With the kids-mode key set, the shots-left bonus counts as nothing.
			m_iShotsLeft = 0;
		}
			
		if(PlayerPrefs.GetInt(Config.DoubleScore,0) == 1)
		{
			// Double score doubles the zone count, which is then worth 200 per zone.
			m_iTotalScoreZone += m_iTotalScoreZone;
		}
		
		// Example: time bonus 150, 2 shots left, ramp 20, 1 post, 1 zone gives
		// 150+200+20+40+200+100 = 710; the fixed 100 matches the last step of the count-up in
		// Update.
		m_iTotal = m_iTimeBonus + m_iShotsLeft*100 + m_iRampPuck + m_iGoalPost*40 + m_iTotalScoreZone*200+100;
		
		// Must run before CallTrophy, which reads the m_bHighScore flag this call may set.
		UpdateLeaderboard(m_iSelectedSeason,m_iSelectedMatch);
		
		// Bronze/gold thresholds per season and match; a season or match outside 1 to 5 and 1 to
		// 10 awards no trophy.
		switch(m_iSelectedSeason)
		{
			case 1:
				switch(m_iSelectedMatch)
				{
					case 1:
						CallTrophy(500,700);//BS
					break;
					case 2:
						CallTrophy(500,700);//BS
					break;
					case 3:
						CallTrophy(600,900);//BS
					break;
					case 4:
						CallTrophy(600,900);//BS
					break;
					case 5:
						CallTrophy(700,900);//BS
					break;
					case 6:
						CallTrophy(500,700);//BS
					break;
					case 7:
						CallTrophy(500,700);//BS
					break;
					case 8:
						CallTrophy(700,839);//BS
					break;
					case 9:
						CallTrophy(700,839);//BS
					break;
					case 10:
						CallTrophy(700,900);//BS
					break;
				}
			break;
			case 2:
				switch(m_iSelectedMatch)
				{
					case 1:
						CallTrophy(500,700); //BS
					break;
					case 2:
						CallTrophy(500,700); //BS
					break;
					case 3:
						CallTrophy(500,700); // BS
					break;
					case 4:
						CallTrophy(700,900); //BS
					break;
					case 5:
						CallTrophy(700,1000); //BS
					break;
					case 6:
						CallTrophy(500,700); //BS
					break;
					case 7:
						CallTrophy(600,800); //BS
					break;
					case 8:
						CallTrophy(600,900); //BS
					break;
					case 9:
						CallTrophy(500,800); //BS
					break;
					case 10:
						CallTrophy(500,800); //BS
					break;
				}
			break;
			case 3:
				switch(m_iSelectedMatch)
				{
					case 1:
						CallTrophy(400,600); //BS
					break;
					case 2:
						CallTrophy(600,900); //BS
					break;
					case 3:
						CallTrophy(600,800); //BS
					break;
					case 4:
						CallTrophy(600,900); //BS
					break;
					case 5:
						CallTrophy(600,800); // BS
					break;
					case 6:
						CallTrophy(700,900); //BS
					break;
					case 7:
						CallTrophy(300,500); //BS
					break;
					case 8:
						CallTrophy(500,700); //BS
					break;
					case 9:
						CallTrophy(400,600); //BS
					break;
					case 10:
						CallTrophy(300,600); //BS
					break;
				}
			break;
			case 4:
				switch(m_iSelectedMatch)
				{
					case 1:
						CallTrophy(500,700); //BS
					break;
					case 2:
						CallTrophy(400,600); //BS
					break;
					case 3:
						CallTrophy(500,700); //BS
					break;
					case 4:
						CallTrophy(400,700); //BS
					break;
					case 5:
						CallTrophy(500,700); //BS
					break;
					case 6:
						CallTrophy(500,800); //BS
					break;
					case 7:
						CallTrophy(500,800); //BS
					break;
					case 8:
						CallTrophy(300,500); // BS
					break;
					case 9:
						CallTrophy(500,800); //BS
					break;
					case 10:
						CallTrophy(200,500); // BS
					break;
				}
			break;
			case 5:
				switch(m_iSelectedMatch)
				{
					case 1:
						CallTrophy(600,900); //BS
					break;
					case 2:
						CallTrophy(300,600); //BS
					break;
					case 3:
						CallTrophy(400,700); //BS
					break;
					case 4:
						CallTrophy(500,800); //BS
					break;
					case 5:
						CallTrophy(400,700); // BS
					break;
					case 6:
						CallTrophy(600,900); //BS
					break;
					case 7:
						CallTrophy(300,600); //BS
					break;
					case 8:
						CallTrophy(500,800); //BS
					break;
					case 9:
						CallTrophy(400,700); //BS
					break;
					case 10:
						CallTrophy(400,700); //BS
					break;
				}
			break;
		}
	
        PanelManager.BringIn("MessagePanel", UIPanelManager.MENU_DIRECTION.Forwards);
        MessageManager.GoalMessage();
 
		// EndGoal hides the goal message and starts the score display.
		Invoke("EndGoal",2.0f);
	}
	
	public void CallTrophy(int iMin,int iMax)
	{
		// Tier saved for the match: 1 bronze, 2 silver, 3 gold.
		int iTrophy = 0;
		int iAchievements = 0;
		Dictionary<string, string> parameters = new Dictionary<string, string>();
        Dictionary<string, string> achievements = new Dictionary<string, string>();
        
        // The glow plays whatever tier is reached.
        GameObject.Find("TrophyGlow").GetComponent<AnimateTrophyGlow>().PlayAnimation();
        
		// Tiers are: total at or below iMin is bronze, strictly between is silver, at or above
		// iMax is gold; 710 against (500,700) is gold.
		if(m_iTotal <= iMin)
		{
			TrophySprite.PlayAnim(0);
			iTrophy = 1;
			// Bronze and silver results raise CountDoubleScore, which SwitchDoubleScore checks for
			// exactly 5; gold does not.
			PlayerPrefs.SetInt("CountDoubleScore",PlayerPrefs.GetInt("CountDoubleScore",0)+1);
			parameters.Add("Trophy", "Bronze");
			FlurryAndroid.logEvent("Trophy Season "+m_iSelectedSeason+"Match "+m_iSelectedMatch,parameters,false);
			if(PlayerPrefs.GetInt("Achievement Bronze Trophy",0) == 0)
			{
				PlayerPrefs.SetInt("Achievement Bronze Trophy",1);
				achievements.Add("Achievment", "You Could do Better...");
			}
		}
		
		if(m_iTotal > iMin && m_iTotal < iMax)
		{
			TrophySprite.PlayAnim(1);
			iTrophy = 2;
			PlayerPrefs.SetInt("CountDoubleScore",PlayerPrefs.GetInt("CountDoubleScore",0)+1);
			parameters.Add("Trophy", "Silver");
			FlurryAndroid.logEvent("Trophy Season "+m_iSelectedSeason+"Match "+m_iSelectedMatch,parameters,false);
			if(PlayerPrefs.GetInt("Achievement Silver Trophy",0) == 0)
			{
				PlayerPrefs.SetInt("Achievement Silver Trophy",1);
				achievements.Add("Achievment", "Not good but not bad at all");
			}
		}
		
		if(m_iTotal >= iMax)
		{
			TrophySprite.PlayAnim(2);
			iTrophy = 3;
			parameters.Add("Trophy", "Gold");
			FlurryAndroid.logEvent("Trophy Season "+m_iSelectedSeason+"Match "+m_iSelectedMatch,parameters,false);
			
			if(PlayerPrefs.GetInt("Achievement Gold Trophy",0) == 0)
			{
				PlayerPrefs.SetInt("Achievement Gold Trophy",1);
				achievements.Add("Achievment", "My very first gold trophy, YAY");
				iAchievements++;
				PlayerPrefs.SetInt("Number of Gold",iAchievements);
				if(PlayerPrefs.GetInt("Number of Gold",0) >= 3)
                {
                    achievements.Add("Achievment", "Aiming for gold");
                }
			}
		}
		
		if(m_bHighScore)
		{
			// The trophy key follows the leaderboard pattern, e.g. "S2M7T" for season 2, match 7.
			PlayerPrefs.SetInt("S"+m_iSelectedSeason+"M"+m_iSelectedMatch+"T",iTrophy);		
		}
	}
	
	public void EndGoal()
	{
		MessageManager.StopGoal();
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().RestartZones();
		PanelManager.BringIn("PanelGameStatus",UIPanelManager.MENU_DIRECTION.Forwards);
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
			AdMobAndroid.destroyBanner();				
			// Banner is recreated lower on the screen, at 0.74375 of screen height, while the
			// status panel is up.
			AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50,0.0f,Screen.height*0.74375f);
		}
		MatchInfo.Text = m_iSelectedSeason+"-"+m_iSelectedMatch;
		
		// The flag is raised after the first match and after match 10 of each of seasons 1 to 5.
		if(m_iSelectedSeason == 1 && m_iSelectedMatch == 1)
		{
			AchievementCompleted = true;
		}
		if(m_iSelectedSeason == 1 && m_iSelectedMatch == 10)
		{
			AchievementCompleted = true;
		}
		if(m_iSelectedSeason == 2 && m_iSelectedMatch == 10)
		{
			AchievementCompleted = true;
		}
		if(m_iSelectedSeason == 3 && m_iSelectedMatch == 10)
		{
			AchievementCompleted = true;
		}
		if(m_iSelectedSeason == 4 && m_iSelectedMatch == 10)
		{
			AchievementCompleted = true;
		}
		if(m_iSelectedSeason == 5 && m_iSelectedMatch == 10)
		{
			AchievementCompleted = true;
		}
		
		// The goal counter starts from 1 by default and stops rising at 500.
		if(PlayerPrefs.GetInt("Goals",1) < 500)
		{
			PlayerPrefs.SetInt("Goals",PlayerPrefs.GetInt("Goals",1) + 1);
		}
		// Every goal counted from 451 through 500 raises the flag again.
		if(PlayerPrefs.GetInt("Goals",1) >= 451 && PlayerPrefs.GetInt("Goals",1) <= 500)
		{
			AchievementCompleted = true;
		}
		
		if(PlayerPrefs.GetInt("Untouchable",0) == 1 && m_iSelectedMatch != 1)
		{
			AchievementCompleted = true;
		}
		
		// Both flags start the count-up in the next Update frames.
		bScoreControl = true;
		m_bEndGame = true;
	}
	
	void Update()
	{
		if(m_bEndGame)
		{
			// Refreshed every frame, so the label tracks the counter while it climbs.
			Score.Text = m_iTotalScore.ToString();
					
					
			// LoadScore jumps straight to the total and finishes through UpdateData.
			if(m_bLoadScore)
			{
				bScoreControl = false;
				m_bLoadScore = false;
				m_bEndGame = false;
				m_iTotalScore = m_iTotal;
				Score.Text = m_iTotalScore.ToString();
				UpdateData();
			}
			
			// Each frame adds one step while the counter is below the running sum of parts: time
			// +10, shots +5, ramp +2, posts +2, zones +5. A 150 time bonus takes 15 frames; a part
			// that isn't a multiple of its step overshoots into the next stage's range.
			if(bScoreControl)
			{
				PlayAudio.PlayScoreAudio();
				if(m_iTotalScore < m_iTimeBonus)
				{
					ScoreLabel.Text = "time bonus: "+m_iTimeBonus;
					m_iTotalScore +=10;
					Score.Text = m_iTotalScore.ToString();
				}
				else if(m_iTotalScore < (m_iTimeBonus + m_iShotsLeft*100))
				{
					ScoreLabel.Text = "shots left: "+(m_iShotsLeft*100);
					m_iTotalScore += 5;
					Score.Text = m_iTotalScore.ToString();
				}
				else if(m_iTotalScore < (m_iTimeBonus + m_iShotsLeft*100 +m_iRampPuck))
				{
					ScoreLabel.Text = "ramp bonus: "+m_iRampPuck;
					m_iTotalScore += 2;
					Score.Text = m_iTotalScore.ToString();
				}
				else if(m_iTotalScore < (m_iTimeBonus + m_iShotsLeft*100 +m_iRampPuck + m_iGoalPost*40))
				{
					ScoreLabel.Text = "post bonus: "+m_iGoalPost*40;
					m_iTotalScore += 2;
					Score.Text = m_iTotalScore.ToString();
				}
				else if(m_iTotalScore < (m_iTimeBonus + m_iShotsLeft*100 +m_iRampPuck + m_iGoalPost*40 + m_iTotalScoreZone*200))
				{
					ScoreLabel.Text = "scorezones: "+m_iTotalScoreZone*200;
					m_iTotalScore += 5;
					Score.Text = m_iTotalScore.ToString();
				}
				else
				{
					// Final +100 step, matching the base 100 in Goal, then the count-up ends.
					m_iTotalScore += 100;
					Score.Text = m_iTotalScore.ToString();
					m_bEndGame = false;
					UpdateData();
				}
			}
		}
	}
	
	public void UpdateData()
	{
		ScoreLabel.Text = "final score";
		PlayAudio.audio.Stop();
		
		// The stamp and high-score sprite show only when this run set a new best.
		if(m_bHighScore)
		{
			audio.PlayOneShot(StampSound);
			HighScoreSprite.Hide(false);
			m_bHighScore = false;
		}
		
		bScoreControl = false;
		
		GameObject.Find("GamePanel").GetComponent<GameInfoScript>().ShowNextButton();
		
        // Counted before SwitchDoubleScore, which shows the house-ad popup when this count equals
        // 2.
        PlayerPrefs.SetInt("CountPopUpGame",PlayerPrefs.GetInt("CountPopUpGame",0)+1);
		SwitchDoubleScore();
        
        // Progress moves only when playing the last unlocked season or a later one.
        if(PlayerPrefs.GetInt("LastSeason",1) <= m_iSelectedSeason){
		  
		   // Finishing season 5 with LastMatch at 10 marks the game complete: season 6, menu panel
		   // 0, match 0.
		   if(PlayerPrefs.GetInt("LastMatch",1) == 10 && PlayerPrefs.GetInt("LastSeason",1) == 5)
		   {
					PlayerPrefs.SetInt("LastSeason",6);
					PlayerPrefs.SetInt("MenuFirstPanel",0);
					PlayerPrefs.SetInt("LastMatch",0);	
		   }
		   else
		   {		   
			// LastMatch advances when the played match is at or past it; reaching 11 wraps it back
			// to 1.
			if(PlayerPrefs.GetInt("LastMatch",1) <= PlayerPrefs.GetInt("Match",1))
			{
				PlayerPrefs.SetInt("LastMatch",PlayerPrefs.GetInt("LastMatch",1) + 1);
				if(PlayerPrefs.GetInt("LastMatch",1) == 11)
				{
					PlayerPrefs.SetInt("LastMatch",1);
				}
			}
			
			// Match 10 of seasons 1 to 4 unlocks the next season, but past season 2 only with the
			// Season45 key set.
			if(PlayerPrefs.GetInt("Match",1) == 10 && PlayerPrefs.GetInt("LastSeason",1) < 5)
			{
					if(PlayerPrefs.GetInt("LastSeason",1) < 2 || PlayerPrefs.GetInt(Config.Season45,0) == 1)
					{
						PlayerPrefs.SetInt("LastSeason",PlayerPrefs.GetInt("LastSeason",1)+1);
                        PlayerPrefs.SetInt("CountPopUpGame",0);
						// Moving to a new season clears the loss count and the "GameOver" flag
						// once more than 5 losses were recorded and any listed purchase key is
						// unset.
						if((PlayerPrefs.GetInt(Config.KidsMode,0) == 0 || PlayerPrefs.GetInt(Config.ExtraShot1,0) == 0 || PlayerPrefs.GetInt(Config.ExtraShot2,0) == 0)
                           && m_iNumberGameOver>5){
							m_iNumberGameOver = 0;
							PlayerPrefs.SetInt("GameOver",0);
						}
						
                        // Without double score owned, the progress toward its popup starts over in
                        // each new season.
                        if(PlayerPrefs.GetInt(Config.DoubleScore,0) == 0)
						{
							PlayerPrefs.SetInt("CountDoubleScore",0);
						}
						PlayerPrefs.SetInt("LastMatch",1);
					}
					else if(PlayerPrefs.GetInt(Config.Season45,0) == 0)
					{
						// Without Season45, progress stops at season 3 with LastMatch 0.
						PlayerPrefs.SetInt("LastSeason",3);
						PlayerPrefs.SetInt("LastMatch",0);
					
					}
				
				
					// The menu reopens on the last unlocked season.
					PlayerPrefs.SetInt("MenuFirstPanel",PlayerPrefs.GetInt("LastSeason",1));
			}
		   }	
		  
	    }
	}
	
	public void GameOver(int iNumberGameOver)
	{
		// Stored for EndGameOver, which reads it after the two-second delay.
		m_iNumberGameOver = iNumberGameOver;
		PanelManager.BringIn("MessagePanel",UIPanelManager.MENU_DIRECTION.Forwards);
		MessageManager.LoseMessage();
		MusicPlayer.audio.mute = true;
		TransparentBG.Hide(false);		
		Invoke("EndGameOver",2.0f);
	}
	
	public void EndGameOver()
	{
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().RestartZones();
		
		// On the 3rd or 5th loss, while the "GameOver" flag is 0, an offer popup opens and the
		// flag is set, which also stops Goal updating the loss count.
		if(PlayerPrefs.GetInt("GameOver",0) == 0 && m_iNumberGameOver == 3)
		{			
			SwitchMode();
			PlayerPrefs.SetInt("GameOver",1);
		}
		else if(PlayerPrefs.GetInt("GameOver",0) == 0 && m_iNumberGameOver == 5)
		{
			SwitchMode();
			PlayerPrefs.SetInt("GameOver",1);
		}
		// If a popup replaced the message panel, DismissPanel does the retry instead.
		if(PanelManager.CurrentPanel.name == "MessagePanel") // no popup was brought in
		Retry();
	}
	
	public void Retry()
	{
		TransparentBG.Hide(true);
		HighScoreSprite.Hide(true);
		TransparentBG.Hide(true);
		GameObject.Find("MusicPlayer").GetComponent<MusicPlayer>().DefineMusic();
		MusicPlayer.audio.mute = false;
		// A retry from pause restarts zones and stops the referee; Time.timeScale is left as it
		// is.
		if(m_bPauseControl)
		{
			GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().RestartZones();
			GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().StopReferee();
			m_bPauseControl = false;
		}
		
		PanelManager.BringIn("GamePanel",UIPanelManager.MENU_DIRECTION.Forwards);
		// Init takes the season so the match can set itself up for it.
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().Init(m_iSelectedSeason);
		
		// Clearing m_bEndGame stops any count-up still running in Update.
		m_iTotalScore = 0;
		m_iTotal = 0;
		m_bEndGame = false;
		m_bLoadScore = false;
		
		Vector3 pos = new Vector3(-12.14133f,0.8219109f,0f);
		// Moves the Spark object back to its fixed start point.
		GameObject.Find("Spark").transform.position = pos;
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
			AdMobAndroid.destroyBanner();
			// During play the banner sits at the top of the screen.
			AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50,0.0f,0.0f);
		}
	}
	
	/// <summary>
	/// Toggles pause: freezes or restores game time, pauses or resumes audio, and shows or hides
	/// the overlay.
	/// </summary>
	public void Pause()
	{
		if(m_bPauseControl)
		{
			m_bPauseControl = false;
			Time.timeScale = 1f;	
			PlayAudio.audio.Play();
			TransparentBG.Hide(true);
		}
		else
		{
			m_bPauseControl = true;
			Time.timeScale = 0;
			PlayAudio.audio.Pause();
			TransparentBG.Hide(false);
		}
		
		// The match and game panel are told in both directions, so they must toggle their own
		// state too.
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().Pause();
		GameObject.Find("GamePanel").GetComponent<GameInfoScript>().showPause();
	}
	
	public void RetryMatch()
	{
		// When paused, Pause resumes first and Retry's paused branch is skipped; when not paused,
		// Pause freezes time and Retry then restarts zones and stops the referee.
		Pause();
		Retry();
	}
	
	public void RetryGameStatus()
	{
		FlurryAndroid.logEvent("retryGameStatus", false);
		Retry();
	}
	
	public void RetryPause()
	{
		FlurryAndroid.logEvent("retryPause", false);
		Retry();
	}
	
	public void RetryInGame()
	{
		FlurryAndroid.logEvent("retryMatch", false);
		RetryMatch();
	}
	
	public void NextStage()
	{
		FlurryAndroid.logEvent("nextMatch", false);
		
		// Saved so Start and UpdateData see the new match number.
		m_iSelectedMatch++;
		PlayerPrefs.SetInt("Match",m_iSelectedMatch);
		// FindGameObjectsWithTag returns only active objects, so the lookup below also relies on
		// the objects collected in Start.
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("Match"))
		{
			go.SetActiveRecursively(false);
			m_listMatches.Add(go);
		}
		
		for(int i = 0; i < m_listMatches.Count; i++)
		{
			if(m_listMatches[i].name.Equals("Match"+m_iSelectedMatch))
			{
				m_listMatches[i].SetActiveRecursively(true);
				break;
			}
		}
		
		Retry();
	}
	
	public int getMatchScore()
	{
		return m_iTotal;
	}
	
	public int getMatch()
	{
		return m_iSelectedMatch;
	}
	
	public int getSeason()
	{
		return m_iSelectedSeason;
	}
	
	public void Loading()
	{
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().EnableCamera();
	}
	
	public void LoadScore()
	{
		// Picked up by Update on its next frame while the count-up is running.
		m_bLoadScore = true;
	}
	
	public void CallStory()
	{
		// Drops the banner and mutes music while the story plays.
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
		AdMobAndroid.destroyBanner();
		}
		MusicPlayer.audio.mute = true;
	}
	
	public void StopReferee()
	{
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().StopReferee();
	}
	
	public void SwitchDoubleScore()
	{
		// The double-score offer appears when it isn't owned, exactly 5 bronze or silver results
		// have been counted, and this isn't the house-ad turn.
		if(PlayerPrefs.GetInt(Config.DoubleScore,0) == 0
                    && PlayerPrefs.GetInt("CountDoubleScore",0) == 5
                    && PlayerPrefs.GetInt("CountPopUpGame",0) != 2)
                    {
                        //mostrar panel de double score
						m_sLastPanel = PanelManager.CurrentPanel.name;
						PanelManager.BringInImmediate("PopupDoubleScore",UIPanelManager.MENU_DIRECTION.Forwards);					
                    }
                    // The house ad takes the second popup turn if its texture has loaded.
                    if(PlayerPrefs.GetInt("CountPopUpGame",0) == 2 && m_hbHouseAdLoader.IsReady)
                    {
						AdMobAndroid.destroyBanner();
						
						HouseAdBanner.renderer.material.mainTexture = m_hbHouseAdLoader.AdTexture;
						m_sLastPanel = PanelManager.CurrentPanel.name;
						PanelManager.BringInImmediate("PopupGame",UIPanelManager.MENU_DIRECTION.Forwards);
						
						FlurryAndroid.logEvent("HouseAd Banner",false);
                        if(PlayerPrefs.GetInt(Config.DoubleScore,0) == 0
                           && PlayerPrefs.GetInt("CountDoubleScore",0) == 5)
                        {
                            // CountDoubleScore is lowered from 5 to 4, so a later bronze or silver
                            // brings it back to 5 and the offer can appear then.
                            PlayerPrefs.SetInt("CountDoubleScore",PlayerPrefs.GetInt("CountDoubleScore",0)-1);
                        }
                    }
	}
    
    public void DismissPanelDoubleScore()
    {
		// Starts the loader again for the next popup turn, then returns to the panel that was open
		// before.
		m_hbHouseAdLoader.Start();
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
 		{
 		AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50,0.0f,Screen.height*0.74375f);
		}
		PanelManager.BringInImmediate(m_sLastPanel,UIPanelManager.MENU_DIRECTION.Backwards);

    }
	
	public void SwitchMode()
	{
		// Offers alternate through "WhatPopUp": 0 tries kids mode, 1 tries an extra shot; each
		// shown offer flips it to the other value.
		if(PlayerPrefs.GetInt("GameOver",0) == 0){
			if(PlayerPrefs.GetInt("WhatPopUp",0) == 0)
			{
				// If kids mode is already owned, nothing shows and "WhatPopUp" stays 0.
				if(PlayerPrefs.GetInt(Config.KidsMode,0) == 0)
				{
					m_sLastPanel = PanelManager.CurrentPanel.name;
					PanelManager.BringInImmediate("PopupKidsMode",UIPanelManager.MENU_DIRECTION.Forwards);
					PlayerPrefs.SetInt("WhatPopUp",1);
				}
			}
			else if(PlayerPrefs.GetInt("WhatPopUp",0) == 1)
			{
				// The first extra shot is offered while it is unowned; the second only once the
				// first is owned. With both owned nothing shows.
				if(PlayerPrefs.GetInt(Config.ExtraShot1,0) == 0 && PlayerPrefs.GetInt(Config.ExtraShot2,0)==0)
				{
					m_sLastPanel = PanelManager.CurrentPanel.name;
					PanelManager.BringInImmediate("PopupExtraShot1",UIPanelManager.MENU_DIRECTION.Forwards);
					PlayerPrefs.SetInt("WhatPopUp",0);
				}
				else if(PlayerPrefs.GetInt(Config.ExtraShot1,0) == 0 && PlayerPrefs.GetInt(Config.ExtraShot2,0)==1)
				{
					m_sLastPanel = PanelManager.CurrentPanel.name;
					PanelManager.BringInImmediate("PopupExtraShot1",UIPanelManager.MENU_DIRECTION.Forwards);
					PlayerPrefs.SetInt("WhatPopUp",0);
				}
				else if(PlayerPrefs.GetInt(Config.ExtraShot1,0) == 1 && PlayerPrefs.GetInt(Config.ExtraShot2,0)==0)
				{
					m_sLastPanel = PanelManager.CurrentPanel.name;
					PanelManager.BringInImmediate("PopupExtraShot2",UIPanelManager.MENU_DIRECTION.Forwards);
					PlayerPrefs.SetInt("WhatPopUp",0);
				}
			}
		}
			
	
	}
	
	public void DismissPanel()
	{
		// Closes a game-over popup by resetting the match as EndGameOver would have.
		GameObject.Find("Match"+m_iSelectedMatch).GetComponent<Match>().RestartZones();
		Retry();
	}
	
	public void BuyKidsMode()
	{
		FlurryAndroid.logEvent("Kids Mode from Select Match", false);
		// Each purchase method logs an event and passes the matching Config key to the store.
		ScriptStoreAndroid.Purchase(Config.KidsMode,false,true);
	}
	
	public void BuyExtraShot1()
	{
		FlurryAndroid.logEvent("Extra Shot from Game Over", false);
		ScriptStoreAndroid.Purchase(Config.ExtraShot1,false,true);
	}
	
	public void BuyExtraShot2()
	{
		FlurryAndroid.logEvent("Extra Shot from Game Over", false);
		ScriptStoreAndroid.Purchase(Config.ExtraShot2,false,true);
	}
	
	public void BuyDoubleScore()
	{
		FlurryAndroid.logEvent("Double Score from Select Match", false);
		ScriptStoreAndroid.Purchase(Config.DoubleScore,false,true);
	}
	
	//HouseAd
	public void OpenAd()
	{
		FlurryAndroid.logEvent("HouseAd Banner Click",false);
		// The link comes from the house-ad loader with the texture it shows.
		Application.OpenURL(m_hbHouseAdLoader.HouseAdLink);
	}
	
	public void BuyNoAds()
	{
		FlurryAndroid.logEvent("NoAds from Popup", false);
		ScriptStoreAndroid.Purchase(Config.NoAds,false,true);
	}
	
	public void UpdateLeaderboard(int iSeason,int iMatch)
	{
		// "S" plus season holds the sum of the best scores of its matches; "S", season, "M", match
		// holds one match's best.
		int iSeasonValue = PlayerPrefs.GetInt("S"+iSeason,0);
		int iMatchValue = PlayerPrefs.GetInt("S"+iSeason+"M"+iMatch,0);
		
		// Only a strictly higher total replaces the stored best, so a tie sets no high score.
		if(m_iTotal > iMatchValue)
		{
			// Swaps the old best for the new one in the season sum: sum 1500, old best 600, new
			// 710 gives 1500-600+710 = 1610.
			int result = iSeasonValue - iMatchValue + m_iTotal;
			PlayerPrefs.SetInt("S"+iSeason,result);
			PlayerPrefs.SetInt("S"+iSeason+"M"+iMatch,m_iTotal);
			m_bHighScore = true;
		}
	}
}
