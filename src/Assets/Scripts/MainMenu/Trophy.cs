using UnityEngine;

public class Trophy : MonoBehaviour {
    private bool m_bMustUpdate;

    public string MatchData;

    public PackedSprite TrophySprite;
   
    
	
	// Use this for initialization
	void Start () {
        Init();
	}

    public void Init()
    {
        m_bMustUpdate = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_bMustUpdate || PlayerPrefs.GetInt("Reseted", 0) == 1)
        {
            CheckTrophy();
            m_bMustUpdate = false;
        }
    }

    /// <summary>
    /// Animation 1 is kept for the latest-match highlight, so levels 1 to 3 map to animations 2 to
    /// 4.
    /// </summary>
    public void CheckTrophy()
    {
        //No entanto, esse switch apenas pega o ultimo frame da animação
        if (PlayerPrefs.GetInt(MatchData + "T", 0) == 0)
            TrophySprite.DoAnim(0);
        else if (PlayerPrefs.GetInt(MatchData + "T", 0) == 1)
            TrophySprite.DoAnim(2);
        else if (PlayerPrefs.GetInt(MatchData + "T", 0) == 2)
            TrophySprite.DoAnim(3);
        else if (PlayerPrefs.GetInt(MatchData + "T", 0) == 3)
            TrophySprite.DoAnim(4);

        //Animação para a partida mais recente
        if (PlayerPrefs.GetInt("LastSeason", 0) == 0 && PlayerPrefs.GetInt("LastMatch", 0) == 0 && MatchData.Equals("S1M1"))
        {
            // With no last match saved (both default 0), S1M1 is highlighted.
            TrophySprite.DoAnim(1); //Animacao da latest chegandoo
            return;
        }

        // Runs after the level animation, so the highlight replaces it for the latest match.
        if (MatchData.Equals("S" + PlayerPrefs.GetInt("LastSeason", 0) + "M" + PlayerPrefs.GetInt("LastMatch", 0)))
        {
            TrophySprite.DoAnim(1); //Animacao da latest chegandoo
        }
    }
}
