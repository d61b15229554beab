/*
 * Turns the inspector key in ProductID into a Config product identifier once in Start, then each
 * frame checks PlayerPrefs under that identifier. A stored 1 means the product is owned, so the
 * button object is deactivated and the Unlocked label shown; otherwise the button stays active and
 * the label hidden. Purchase passes the identifier to StoreAndroid.
 */
using UnityEngine;

public class BuyButton : MonoBehaviour {
    private bool m_bUnlocked;
    private string m_sProductID;


    public Store Store;
    public StoreAndroid StoreAndroid;

    public string ProductID;
    public SpriteText Unlocked;

	// Use this for initialization
	void Start () {
        m_bUnlocked = false;

        #region Define Produtc
		// Only these six keys are mapped; any other ProductID leaves m_sProductID unassigned.
		if (ProductID.Equals("season45"))
            m_sProductID = Config.Season45;
        else if (ProductID.Equals("kidsmode"))
            m_sProductID = Config.KidsMode;
        else if (ProductID.Equals("extrashot"))
            m_sProductID = Config.ExtraShot1;
        else if (ProductID.Equals("secondextrashot"))
            m_sProductID = Config.ExtraShot2;
        else if (ProductID.Equals("noads"))
            m_sProductID = Config.NoAds;
        else if(ProductID.Equals("doublescore"))
            m_sProductID = Config.DoubleScore;

        #endregion

        ButtonStatus();
    }

    public void Update()
    {
        ButtonStatus();
    }

    public void ButtonStatus()
    {
        if (!m_bUnlocked && PlayerPrefs.GetInt(m_sProductID, 0) == 1)
        {
            gameObject.active = false;
            Unlocked.Hide(false);
            m_bUnlocked = true;
        }
        else
        {
            gameObject.active = true;
            Unlocked.Hide(true);
            m_bUnlocked = false;
        }
    }

    public void Purchase()
    {
        StoreAndroid.Purchase(m_sProductID, true, false);
    }
}
