/*
 * Drives Android in-app purchases and the loading panel that reports their outcome. Awake
 * initializes billing with the public key, and Start subscribes to the billing events.
 * BillingCheck must run first, because m_bBillingSupported stays false until billingSupportedEvent
 * reports support. Purchase records where it was started and shows PanelLoading, then either
 * writes an offline or disabled message or starts the store purchase. The purchase events write
 * the result, and DismissPanel later returns to the right panel. All UI is found by name, so
 * objects named Loading, PanelManager, message and SeasonController must exist in the scene.
 */
using UnityEngine;

public class StoreAndroid : MonoBehaviour
{
	///Android
	bool m_bCanDismissPanel;
	/// <summary>
	/// Set by Purchase. DismissPanel reads it to choose the return panel, and
	/// purchaseSucceededEvent reads it to choose the analytics event name.
	/// </summary>
	bool m_bShop;
	bool m_bBillingSupported;
	/// <summary>
	/// When true, purchaseSucceededEvent skips the thank-you text; only false is ever assigned.
	/// </summary>
	bool m_bRestoringPurchases;
	bool m_bPurchaseInGame;

	void Awake()
	{	
		IABAndroid.init(Config.AndroidPublicKey);	
	}
	
	void Start ()
	{
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;

		m_bRestoringPurchases = false;
		m_bBillingSupported = false;
		// m_bCanDismissPanel becomes true only once a result message is on screen, and
		// DismissPanel does nothing until then.
		m_bCanDismissPanel = false;
	}	

	public void BillingCheck()
	{
		IABAndroid.startCheckBillingAvailableRequest();
	}

	public void Purchase(string productID, bool shop, bool inGame)
	{
		m_bShop = shop;
		m_bPurchaseInGame = inGame;

		// Offline, the loading sprite is hidden so the message shows alone, and the method returns
		// before any store call.
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameObject.Find("Loading").GetComponent<PackedSprite>().Hide(true);
			GameObject.Find("PanelManager").GetComponent<UIPanelManager>().BringIn("PanelLoading", UIPanelManager.MENU_DIRECTION.Auto);	
			
			//EnglishPanel
			if(Config.SelectedLanguage.Equals(Config.eLANGUAGE.ENGLISH))
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "Not connected,\nTry again later!";
			}
			//PortuguesePanel	
			else
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "Nao e possivel conectar,\nTente novamente \nmais tarde!";
			}
			
			m_bCanDismissPanel = true;
			return;
		}
		else
		{
			GameObject.Find("PanelManager").GetComponent<UIPanelManager>().BringIn("PanelLoading", UIPanelManager.MENU_DIRECTION.Auto);
		}

		// Without an earlier positive billingSupportedEvent, the purchase is refused with a
		// localized message.
		if (!m_bBillingSupported) 
		{				
			GameObject.Find("Loading").GetComponent<PackedSprite>().Hide(true);

			//EnglishPanel
			if(Config.SelectedLanguage.Equals(Config.eLANGUAGE.ENGLISH))
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "In app purchase disabled.";
			}
			//PortuguesePanel	
			else
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "In app esta desabilitado.";
			}
			
			m_bCanDismissPanel = true;
			return;
		}		

		// The outcome arrives later through the subscribed purchase events.
		IABAndroid.purchaseProduct(productID);				
	}
		
	public void DismissPanel()
	{
		if(m_bCanDismissPanel)
		{
			// In-game purchases take priority over the shop flag: the panel closes and the season
			// is retried. Otherwise it returns to PanelShop or PanelSeasons.
			if(m_bPurchaseInGame)
			{
				GameObject.Find("PanelManager").GetComponent<UIPanelManager>().DismissImmediate();
				GameObject.Find("SeasonController").GetComponent<SeasonController>().Retry();
			}
			else if(m_bShop)
			{
				GameObject.Find("PanelManager").GetComponent<UIPanelManager>().BringInImmediate("PanelShop", UIPanelManager.MENU_DIRECTION.Forwards);			
			}
			else
			{
				GameObject.Find("PanelManager").GetComponent<UIPanelManager>().BringInImmediate("PanelSeasons", UIPanelManager.MENU_DIRECTION.Forwards);			
			}
			
			// The loading sprite is shown and restarted and the message cleared, so the next
			// Purchase starts from a clean panel.
			GameObject.Find("Loading").GetComponent<PackedSprite>().Hide(false);
			GameObject.Find("Loading").GetComponent<PackedSprite>().PlayAnim(0);
			m_bCanDismissPanel = false;
			
			//Zerando mensagem
			GameObject.Find("message").GetComponent<SpriteText>().Text = string.Empty;		
		}
	}
	
	//EventsAndroid
	private void billingSupportedEvent(bool isSupported)
	{
		m_bBillingSupported = isSupported;
	}
	
	public void purchaseSucceededEvent(string productId)
	{
		// Each product ID is checked independently and unlocked by setting its pref key to 1. An
		// unknown ID unlocks nothing but still shows the success text.
		if(productId == Config.NoAds)
		{
			PlayerPrefs.SetInt(Config.NoAds, 1);
			AdMobAndroid.destroyBanner();
			
			FlurryAndroid.logEvent("buyNoAds");	
		}
		
		if(productId == Config.Season45)
		{
			PlayerPrefs.SetInt(Config.Season45, 1);

			if(m_bShop)
				FlurryAndroid.logEvent("buySeason45");	
			else
			{
				// A Season45 purchase made outside the shop also sets BuySeason45.
				PlayerPrefs.SetInt("BuySeason45",1);
				FlurryAndroid.logEvent("Buy Season45 From Menu");	
			}
		}
		
		if(productId == Config.ExtraShot1)
		{
			PlayerPrefs.SetInt(Config.ExtraShot1, 1);
			FlurryAndroid.logEvent("buyExtraShot");
		}
		
		if(productId == Config.ExtraShot2)
		{
			PlayerPrefs.SetInt(Config.ExtraShot2, 1);
			FlurryAndroid.logEvent("buySecondExtraShop");
		}
		
		if(productId == Config.KidsMode)
		{
			PlayerPrefs.SetInt(Config.KidsMode, 1);
			if(m_bShop)
				FlurryAndroid.logEvent("buyKidMode");		
			else
				FlurryAndroid.logEvent("Buy Kid Mode From Menu");		
		}

		if(productId == Config.DoubleScore)
		{
			PlayerPrefs.SetInt(Config.DoubleScore, 1);
			FlurryAndroid.logEvent("buyExtraScoreZone");
		}

		if(!m_bRestoringPurchases)
		{
			//EnglishPanel
			if(Config.SelectedLanguage.Equals(Config.eLANGUAGE.ENGLISH))
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "Purchase Successful,\nThank You for \nSupporting Us!";
			}
			//PortuguesePanel	
			else
			{
				GameObject.Find("message").GetComponent<SpriteText>().Text = "Compra bem-sucedida,\nObrigado \npor nos apoiar!";
			}
		}

		GameObject.Find("Loading").GetComponent<PackedSprite>().Hide(true);
		m_bCanDismissPanel = true;
	}
	
	public void purchaseFailedEvent(string productId)
	{
		GameObject.Find("Loading").GetComponent<PackedSprite>().Hide(true);
		//Logica para Disparar o mneu de tcompras falhadas
		
		//EnglishPanel
		if(Config.SelectedLanguage.Equals(Config.eLANGUAGE.ENGLISH))
		{
			GameObject.Find("message").GetComponent<SpriteText>().Text = "Purchase Failed";
		}
		//PortuguesePanel	
		else
		{
			GameObject.Find("message").GetComponent<SpriteText>().Text = "Falha na compra";
		}
		
		m_bCanDismissPanel = true;
	}
	
	public void purchaseCancelledEvent(string productId)
	{	
		// Cancel writes no message; DismissPanel acts only if m_bCanDismissPanel is already true.
		DismissPanel();
	}
}
