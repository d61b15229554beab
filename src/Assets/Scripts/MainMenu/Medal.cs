/*
 * Shows a season's medal at the lowest trophy level among its matches, and shows the buy prompt on
 * seasons 3 to 5 while the Config.Season45 purchase is not stored. Update calls CheckMedal until a
 * level is found, then every half second refreshes each Trophy of the season. The Reseted and
 * BuySeason45 flags force extra checks.
 */
using UnityEngine;

public class Medal : MonoBehaviour {
    private bool m_bMustUpdate;
    private bool m_bMustUpdateByTime;

    private float m_fTimeNow;

    public int SeasonID;

    public PackedSprite MedalSprite;

    public UIButton BuySeason;
    public SpriteText BuySeasonText;
    public SpriteText ClickHere;

	// Use this for initialization
	void Start () {
        m_bMustUpdate = true;
        m_bMustUpdateByTime = false;

        m_fTimeNow = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt(Config.Season45, 0) == 0)
        {
            if (SeasonID == 3 || SeasonID == 4 || SeasonID == 5)
            {
                BuySeason.Hide(false);
                BuySeasonText.Hide(false);
                ClickHere.Hide(false);
            }
            else
            {
                BuySeason.Hide(true);
                BuySeasonText.Hide(true);
                ClickHere.Hide(true);
            }
        }
        else
        {
            BuySeason.Hide(true);
            BuySeasonText.Hide(true);
            ClickHere.Hide(true);
        }


        // While Reseted is 1 the medal is rechecked every frame and the half-second timer does not
        // advance.
        if (m_bMustUpdate || PlayerPrefs.GetInt("Reseted", 0) == 1)
        {
            CheckMedal(SeasonID);
        }
        else if (Time.time - m_fTimeNow > 0.5f)
        {
            m_bMustUpdateByTime = true;
            m_fTimeNow = Time.time;
        }

        if (PlayerPrefs.GetInt("BuySeason45", 0) == 1) //Faz a troca no 45 caso compre
        {
            GameObject.Find("Trophy41").GetComponent<Trophy>().CheckTrophy();
            PlayerPrefs.SetInt("BuySeason45", 0);
        }

        if (m_bMustUpdateByTime)
        {
            for (int i = 1; i <= Config.TOTALMATCHES; i++)
            {
                // Object names join season and match with no separator: season 2, match 10 gives
                // Trophy210.
                GameObject.Find("Trophy" + SeasonID + i).GetComponent<Trophy>().CheckTrophy();
            }
            m_bMustUpdateByTime = false;
        }
            




	}



    /// <summary>
    /// Tests levels 0 to 3 in rising order and plays the first one any match holds. For example,
    /// levels {3,2,3,...} find no 0 or 1, then a 2, and play animation 2. A missing key reads as 0.
    /// If no match holds 0 to 3, nothing plays and m_bMustUpdate stays set, so Update retries next
    /// frame.
    /// </summary>
    public void CheckMedal(int SeasonID)
    {
        for (int i = 1; i <= Config.TOTALMATCHES; i++) 
            if (PlayerPrefs.GetInt("S" + SeasonID + "M" + i + "T") == 0)
            {
                MedalSprite.PlayAnim(0);
                m_bMustUpdate = false;
                return;
            }
        for (int i = 1; i <= Config.TOTALMATCHES; i++)
            if (PlayerPrefs.GetInt("S" + SeasonID + "M" + i + "T") == 1)
            {
                MedalSprite.PlayAnim(1);
                m_bMustUpdate = false;
                return;
            }
        for (int i = 1; i <= Config.TOTALMATCHES; i++)
            if (PlayerPrefs.GetInt("S" + SeasonID + "M" + i + "T") == 2)
            {
                MedalSprite.PlayAnim(2);
                m_bMustUpdate = false;
                return;
            }
        for (int i = 1; i <= Config.TOTALMATCHES; i++)
            if (PlayerPrefs.GetInt("S" + SeasonID + "M" + i + "T") == 3)
            {
                MedalSprite.PlayAnim(3);
                m_bMustUpdate = false;
                return;
            }
    }
}
