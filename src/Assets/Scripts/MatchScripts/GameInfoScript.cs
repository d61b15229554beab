/*
 * Drives the match HUD. Init shows a season-match label such as 2-7 for one second, flips the
 * pause and retry buttons after a second and hides the end-of-match buttons. ShowNextButton later
 * reveals retry, select and one way forward.
 */
using UnityEngine;



public class GameInfoScript : MonoBehaviour {
    private int m_iMatchID;
    private int m_iSeasonID;

    public SpriteText GameInfo;

    public UIBtnChangePanel Pause;
    public UIBtnChangePanel Retry;
    public UIBtnChangePanel RetryWinMatch;
    public UIButton SelectMatch;
    public UIBtnChangePanel NextStage;
    public UIBtnChangePanel NextSeason;
    public UIButton NextMatch;


   public void Init(int MatchID, int SeasonID)
   {
       GameInfo.Hide(false);

       m_iMatchID = MatchID;
       m_iSeasonID = SeasonID;

       //Mostra a info da partida
       GameInfo.Text = SeasonID + "-" + MatchID;
       Invoke("HideInfo", 1.0f);
       Invoke("showPause", 1.0f);

       //Esconde todos os botões de partida
       NextSeason.Hide(true);
       NextStage.Hide(true);
       NextMatch.Hide(true);
       RetryWinMatch.Hide(true);
       SelectMatch.Hide(true);
   }

   /// <summary>
   /// Exactly one of the three forward buttons is shown. A match other than 10 gets NextStage.
   /// Match 10 gets NextSeason when LastSeason (default 1) is not above the current season, and
   /// NextMatch when it is.
   /// </summary>
   public void ShowNextButton()
   {
       //Mostra os botões de select e retry para game over
       RetryWinMatch.Hide(false);
       SelectMatch.Hide(false);


       if (m_iMatchID == 10 && PlayerPrefs.GetInt("LastSeason", 1) <= m_iSeasonID)
       {
           NextSeason.Hide(false);
           NextStage.Hide(true);
           NextMatch.Hide(true);
       }

       if (m_iMatchID != 10)
       {
           NextSeason.Hide(true);
           NextStage.Hide(false);
           NextMatch.Hide(true);
       }

       if (m_iMatchID == 10 && PlayerPrefs.GetInt("LastSeason", 1) > m_iSeasonID)
       {
           NextSeason.Hide(true);
           NextStage.Hide(true);
           NextMatch.Hide(false);
       }
   }

   public void HideInfo() 
   {
       GameInfo.Hide(true);
   }

   public void showPause()
   {
       // Each call inverts both buttons' visibility; Match calls this again on a goal or game
       // over.
       if (Pause.IsHidden())
       {
           Retry.Hide(false);
           Pause.Hide(false);
       }
       else
       {
           Retry.Hide(true);
           Pause.Hide(true);
       }
   }
}
