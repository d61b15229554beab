/*
 * Runs one match: it holds the shot count, the running clock and the per-match score counters.
 * Init resets the puck, touch input, goalkeeper and HUD. Goal and GameOver stop the referees, hand
 * the counters to SeasonController and disable input. Referees are reached by tag through
 * SendMessage, and touch input, referee start and the trail are switched on by delayed Invoke
 * calls after each Init.
 */
using UnityEngine;

public class Match : MonoBehaviour {
    private bool m_bGameOver;
    private int m_iShots;
    private int m_iSeasonID;

    private int m_iScoreTimeBonus;
    private int m_iGoalPostScore;
    private int m_iRampScore;
    private string m_sTime;
    private float m_fTime;
    private bool m_bPause;

    private int m_iTotalScoreZone;

    private Vector3 m_v3InicialPuckPosition;
    /// <summary>
    /// Not cleared by Init, so it keeps counting across restarts while this component exists.
    /// </summary>
    private int m_iNumberGameOver;


    public Camera MatchCamera;
    public SpriteText TimeNumber;
    public SpriteText Shots;
    public int MatchID;
    public GameObject Puck;
    public GameObject TouchInput;
    public MovePuck PuckScript;
    public TouchInput TouchScript;
    public GoalKeeper GKScript;

    public int NumberofShots;

    public TrailRenderer Trail;


	// Use this for initialization
	void Start () {
        m_v3InicialPuckPosition = Puck.transform.position;

        // Each stored extra-shot purchase adds one shot to the inspector value, at most two. Start
        // runs once, so restarts through Init do not add them again.
        if (PlayerPrefs.GetInt(Config.ExtraShot1, 0) == 1)
            NumberofShots++;

        if (PlayerPrefs.GetInt(Config.ExtraShot2, 0) == 1)
            NumberofShots++;
	}

    public void Init(int SeasonID)
    {
        m_bGameOver = false;
        m_iSeasonID = SeasonID;
        // Input stays off until TrueTouchInput runs one second later.
        FalseTouchInput();

        Time.timeScale = 1.0f;

        Trail.active = false;
        PlayerPrefs.SetInt("Untouchable", 1);

        m_sTime = "0";
        TimeNumber.Text = m_sTime;

        Shots.Text = m_iShots.ToString();



        m_bPause = false;


        //Caso a partida seja resetada
        Puck.transform.position = m_v3InicialPuckPosition;
        Puck.rigidbody.velocity = new Vector3(0,0,0);

        PuckScript.Init(NumberofShots);
        TouchScript.Init();

        GKScript.Init();

        UpdateShots();


        m_iTotalScoreZone = 0;
        m_fTime = 0;
        m_iScoreTimeBonus = 0;
        m_iGoalPostScore = 0;
        m_iRampScore = 0;

        //Passa no script Info a partida atual
        GameObject.Find("GamePanel").GetComponent<GameInfoScript>().Init(MatchID, SeasonID);

        //Turn on the TouchInput
        Invoke("TrueTouchInput", 1.0f);

        //Inicia os referees
        Invoke("StartReferee", 1.0f);

        //Reseta trail
        Invoke("TrailActive", 0.8f);

        // Season 1, match 1 also starts the MoveText component, which StopReferee stops again.
        if (SeasonID == 1 && MatchID == 1)
            GetComponent<MoveText>().Init();

    }

    // Update is called once per frame
    void Update () {

        if (!m_bPause)
        {
            m_fTime += Time.deltaTime;

            // Shows whole minutes and zero-padded seconds, so 75.4 s gives 1:15. After game over
            // the text freezes, though m_fTime keeps growing until paused.
            if (!m_bGameOver)
                m_sTime = ((int)m_fTime / 60).ToString("F0") + ":" + string.Format("{0:00}", (int)m_fTime % 60);

            if (m_fTime > 3600)
                m_sTime = "59:59";

            TimeNumber.Text = m_sTime;
        }
	}


    #region Update Values 

    public void UpdateShots()
    {
        // Kids mode shows a dash instead of a count. Otherwise the count comes from the puck
        // script and is clamped at 0.
        if (PlayerPrefs.GetInt(Config.KidsMode, 0) != 1)
        {
            m_iShots = PuckScript.getNumberofShots();
            if (m_iShots <= 0)
                m_iShots = 0;

            Shots.Text = m_iShots.ToString();
        }
        else
        {
            Shots.Text = "-"; // Caso kids mode esteja ativo, esconde a qnt de tiros..
        }
    }

    /// <summary>
    /// Toggles pause; m_bPause also freezes the clock in Update.
    /// </summary>
    public void Pause()
    {
        if (m_bPause)
        {
            m_bPause = false;
            TrueTouchInput();
            ResumeReferee();
            Puck.audio.mute = false;
        }
        else
        {
            m_bPause = true;
            FalseTouchInput();
            PauseReferee();
            Puck.audio.mute = true;
        }
    }

    /// <summary>
    /// Uses whole seconds, so 17.9 s counts as 17 and earns 300. At 40 s or more no branch matches,
    /// and the bonus keeps its previous value, which Init sets to 0.
    /// </summary>
    public void Score()
    {
        //Calculo do score baseado em tempo
        if ((int)m_fTime < 8)
            m_iScoreTimeBonus = 500;
        else if ((int)m_fTime >= 8 && (int)m_fTime < 16)
            m_iScoreTimeBonus = 400;
        else if ((int)m_fTime >= 16 && (int)m_fTime < 24)
            m_iScoreTimeBonus = 300;
        else if ((int)m_fTime >= 24 && (int)m_fTime < 32)
            m_iScoreTimeBonus = 200;
        else if ((int)m_fTime >= 32 && (int)m_fTime < 40)
            m_iScoreTimeBonus = 100;
    }

    public void ScoreZone()
    {
        m_iTotalScoreZone++;
    }

    public void CountGameOver()
    {
        m_iNumberGameOver++;
    }

    public void GoalPostScore()
    {
        m_iGoalPostScore++;
    }

    public void RampScore()
    {
        m_iRampScore++;
    }

    #endregion

    #region Editor Functions

    /// <summary>
    /// Flips the camera's object between active and inactive.
    /// </summary>
    public void EnableCamera()
    {
        if (MatchCamera.gameObject.active)
            MatchCamera.gameObject.active = false;
        else
            MatchCamera.gameObject.active = true;
    }

    #endregion
    #region Calling Functions
    public void Goal()
    {
        m_bGameOver = true;

        // Score must run before the SeasonController call so that the time bonus passed along
        // belongs to this goal.
        Score();

        StopReferee();

        GameObject.Find("SeasonController").GetComponent<SeasonController>().Goal(m_iShots, m_iTotalScoreZone, m_iRampScore, m_iGoalPostScore, m_iScoreTimeBonus, m_iNumberGameOver);

        //Muda o pause para Retry and select
        GameObject.Find("GamePanel").GetComponent<GameInfoScript>().showPause();

        FalseTouchInput();
    }

    public void GameOver()
    {
        // A game over is counted only when the GameOver preference is 0 and LastMatch (default 1)
        // is at least Match (default 1).
        if ((PlayerPrefs.GetInt("GameOver", 0) == 0) && (PlayerPrefs.GetInt("LastMatch", 1) >= PlayerPrefs.GetInt("Match", 1)))
            CountGameOver();

        StopReferee();

        m_bGameOver = true;

        GameObject.Find("SeasonController").GetComponent<SeasonController>().GameOver(m_iNumberGameOver);

        //Muda o pause para Retry and select
        GameObject.Find("GamePanel").GetComponent<GameInfoScript>().showPause();

        FalseTouchInput();
    }

    public void RestartZones()
    {
        //Call every move the puck, for change the zone multiplier
        PuckScript.RestartZones();

    }

    public void TrueTouchInput()
    {
        TouchInput.active = true;
    }


    public void TrailActive()
    {
        Trail.active = true;
    }

    public void FalseTouchInput()
    {
        TouchInput.active = false;
    }

    public void StartReferee()
    {
        // Every object tagged Referee receives the message; the other referee helpers below work
        // the same way.
        GameObject[] Referees = GameObject.FindGameObjectsWithTag("Referee");
        foreach (GameObject Referee in Referees)
                Referee.SendMessage("StartReferee");
    }

    public void StopReferee()
    {
        GameObject[] Referees = GameObject.FindGameObjectsWithTag("Referee");
        foreach (GameObject Referee in Referees)
                Referee.SendMessage("StopReferee");

        if (m_iSeasonID == 1 && MatchID == 1)
            GetComponent<MoveText>().Stop();
    }


    public void PauseReferee()
    {
        GameObject[] Referees = GameObject.FindGameObjectsWithTag("Referee");
        foreach (GameObject Referee in Referees)
            Referee.SendMessage("PauseReferee");
    }

    public void ResumeReferee()
    {
        GameObject[] Referees = GameObject.FindGameObjectsWithTag("Referee");
        foreach (GameObject Referee in Referees)
            Referee.SendMessage("ResumeReferee");
    }
    #endregion
}
