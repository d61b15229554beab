/*
 * Manages the Facebook and Twitter share panel: login, a shortened user name, a localized score
 * message, posting and logout. Start subscribes to the bindings' login and user-name events, and
 * OnDestroy removes the same handlers. A login event shows the post and logout buttons, rebuilds
 * the messages from the SeasonController through ReceiveMessage and fills the labels. Unless the
 * NoAds pref is set, the ad banner is removed before a login dialog and recreated after login,
 * logout or HideBackground.
 */
using UnityEngine;

public class PostMessage : MonoBehaviour
{
	public SpriteText 	MensagemTwitter;
	public SpriteText	MensagemFacebook;
	public SpriteText	UserTwitter;
	public SpriteText	UserFacebook;
	public UIButton 	PostTwitter;
	public UIButton 	LoginTwitter;
	public UIButton 	LogoutTwitter;
	public UIButton 	PostFacebook;
	public UIButton 	LoginFacebook;
	public UIButton 	LogoutFacebook;
	public SeasonController InformationMatchComplete;
	public UIPanelManager	 PanelManager;
	public PackedSprite TransparentBG;

	/// <summary>
	/// Built by ReceiveMessage; they stay null until the first login event calls it.
	/// </summary>
	private string 	m_sMessageFacebook;
	private string 	m_sMessageTwitter;
	private string	m_sUserNameTwitter;
	private string	m_sUserNameFacebook;
	private int 	m_iPostScore;
	private int 	m_iPostSeason;
	private int		m_iPostMatch;
	/// <summary>
	/// Each network keeps the shortened name and the index where it was cut.
	/// </summary>
	private string 	m_sFirstNameUserTwitter;
	private int		m_iCaracterSpaceTwitter;
	private string	m_sFirstNameUserFacebook;
	private int		m_iCaracterSpaceFacebook;	
	
		void Start () 
	{	
		FacebookBinding.loginSucceededEvent += OnFacebookLogin;
		FacebookBinding.receivedUsernameEvent += OnFacebookReceivedUsername;
		TwitterBinding.loginSucceededEvent += OnTwitterLogin;
	}
	
	/// <summary>
	/// Unsubscribing stops the static binding events from calling into a destroyed component.
	/// </summary>
	void OnDestroy ()
	{
		FacebookBinding.loginSucceededEvent -= OnFacebookLogin;
		FacebookBinding.receivedUsernameEvent -= OnFacebookReceivedUsername;
		TwitterBinding.loginSucceededEvent -= OnTwitterLogin;
	}
	
	private void OnFacebookLogin()
	{
		// The banner comes back at (0,0) only for players without NoAds; LoginMessageFacebook
		// destroyed it before opening the dialog.
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
				AdWhirlBinding.createBanner(0,0);	
		
		PostFacebook.Hide(false);
		LogoutFacebook.Hide(false);		
		LoginFacebook.Hide(true);		
		
		// ReceiveMessage runs before the name request, so the message is ready when
		// OnFacebookReceivedUsername shows it.
		ReceiveMessage();
		FacebookBinding.getLoggedinUsersName();
	}

	private void OnFacebookReceivedUsername(string result)
	{
		//Verificaçao de nome para diminuir string
		m_iCaracterSpaceFacebook = result.IndexOf(" ");	
		// The name is cut at the first space. With no space it keeps at most 10 characters, so
		// "abcdefghijk" becomes "abcdefghij" with no marker.
		if(m_iCaracterSpaceFacebook == -1)
		{
			m_iCaracterSpaceFacebook = Mathf.Min(10, result.Length);
			m_sFirstNameUserFacebook = result.Substring(0,m_iCaracterSpaceFacebook);
		}
		
		else
		{
			m_sFirstNameUserFacebook = result.Substring(0,m_iCaracterSpaceFacebook);
		}
		
		UserFacebook.Text = m_sFirstNameUserFacebook;

		MensagemFacebook.Text = m_sMessageFacebook;
	}
	
	private void OnTwitterLogin()
	{	
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
				AdWhirlBinding.createBanner(0,0);	
		
		PostTwitter.Hide(false);	
		LogoutTwitter.Hide(false);		
		LoginTwitter.Hide(true);		
		
		ReceiveMessage();
		
		MensagemTwitter.Text = m_sMessageTwitter;
		// Twitter's name is read directly here, while Facebook's arrives later through an event.
		m_sUserNameTwitter = TwitterBinding.loggedInUsername();
		
		//Verificaçao de nome para diminuir string
		m_iCaracterSpaceTwitter = m_sUserNameTwitter.IndexOf(" ");	
		if(m_iCaracterSpaceTwitter == -1)
		{
			m_iCaracterSpaceTwitter = Mathf.Min(10, m_sUserNameTwitter.Length);
			// " ..." is added only when characters were dropped: "abcdefghijkl" gives "abcdefghij
			// ...", while "abc" stays "abc".
			m_sFirstNameUserTwitter = m_sUserNameTwitter.Substring(0,m_iCaracterSpaceTwitter) + (m_iCaracterSpaceTwitter < m_sUserNameTwitter.Length ? " ..." : "");
		}
		
		else
		{
			m_sFirstNameUserTwitter = m_sUserNameTwitter.Substring(0,m_iCaracterSpaceTwitter);
		}
		
		UserTwitter.Text = m_sFirstNameUserTwitter;
	}
	
	public void CheckLoginTwitter()
	{
		Application.OpenURL("http://www.twitter.com/bratevex");	
	}
	
	public void CheckLoginFacebook()
	{
		Application.OpenURL("http://www.facebook.com/BratevexGameStudios");	
	}
	
	public void PostMessageTwitter()
	{	
		TransparentBG.Hide(true);	
		//Logica de Postagem no twitter,
		TwitterBinding.postStatusUpdate(m_sMessageTwitter);
		
		//apaga os dados da tela
		MensagemTwitter.Text = " ";
		UserTwitter.Text = " ";
	}
	
	public	void LoginMessageTwitter()
	{
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
				AdWhirlBinding.destroyBanner();	
		
		TwitterBinding.showOauthLoginDialog();
	}
	
	public void LogoutMessageTwitter()
	{
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
		AdWhirlBinding.destroyBanner();
		// After logout the banner is recreated at y 355, not at the (0,0) used after login.
		AdWhirlBinding.createBanner(0, 355f);
		}
		
		TransparentBG.Hide(true);	
		TwitterBinding.logout();
		MensagemTwitter.Text =  " ";
		UserTwitter.Text = " ";
	}
	
	public void PostMessageFacebook()
	{		
		TransparentBG.Hide(true);	
		//Logica de Postagem no facebook,
		FacebookBinding.postMessage(m_sMessageFacebook);
		
		//apaga os dados da tela
		MensagemFacebook.Text = " ";
		UserFacebook.Text = " ";
	}
	
	public	void LoginMessageFacebook()
	{	
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
				AdWhirlBinding.destroyBanner();	
		
		FacebookBinding.login();
	}
	
	public void LogoutMessageFacebook()
	{		
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
				AdWhirlBinding.destroyBanner();
				AdWhirlBinding.createBanner(0, 355f);
		}		
					
		TransparentBG.Hide(true);	
		FacebookBinding.logout();
		MensagemFacebook.Text =  " ";
		UserFacebook.Text = " ";
	}
	
	public void HideBackground()
	{	
		if(PlayerPrefs.GetInt(Config.NoAds,0) == 0)
		{
				AdWhirlBinding.destroyBanner();
				AdWhirlBinding.createBanner(0, 355f);
		}
		
		TransparentBG.Hide(true);	
	}
		
	public void ReceiveMessage()
	{
		// The values are read fresh on each call, so the messages reflect the SeasonController at
		// login time.
		m_iPostScore 	= InformationMatchComplete.getMatchScore();
		m_iPostSeason 	= InformationMatchComplete.getSeason();
		m_iPostMatch	= InformationMatchComplete.getMatch();
		
		//EnglishPanel
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			m_sMessageFacebook = "I just scored " + m_iPostScore + " on Match " + m_iPostMatch + " Season " + m_iPostSeason + " on Penguin's Revenge. Come and try to beat my score!";
			m_sMessageTwitter = "I just scored " + m_iPostScore + " on Match " + m_iPostMatch + " Season " + m_iPostSeason + " on #PenguinsRevenge. Come and try to beat my score!";
		}
		
		//PortuguesePanel
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
			m_sMessageFacebook = "Marquei " + m_iPostScore + " na Partida " + m_iPostMatch + " Temporada " + m_iPostSeason + " no Penguin's Revenge. Venha e tente bater meus pontos!";
			m_sMessageTwitter = "Marquei " + m_iPostScore + " na Partida " + m_iPostMatch + " Temporada " + m_iPostSeason + " no #PenguinsRevenge. Venha e tente bater meus pontos!";
		}
	}
}
