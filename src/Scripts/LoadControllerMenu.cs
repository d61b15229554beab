/*
 * Runs the main menu. It picks the first panel to show from saved progress, opens it through
 * PanelManager, and unlocks the match buttons based on how far the player has got. It also snaps
 * the season scroll list to whole pages, with matching indicator balls. All state is kept in
 * PlayerPrefs keys ("LastSeason", "LastMatch", "MenuFirstPanel", "Match" and per-match keys),
 * which the other methods read and write. Awake must gather the match buttons before CheckButtons
 * runs, and SetPanel must set m_sPanelToLoad before LoadPanel is invoked.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadControllerMenu : MonoBehaviour {
	
	/// <summary>
	/// Name of the panel that LoadPanel brings in; it is set by SetPanel, LoadStory and SetStory
	/// before each delayed LoadPanel call.
	/// </summary>
	private string 									m_sPanelToLoad;
	private string 									m_sSeasonPanelToLoad;
	/// <summary>
	/// The panel that was open when SwitchMode ran; DismissPanel returns to it.
	/// </summary>
	private string 									m_sLastPanel;
	private UIPanelManager.MENU_DIRECTION			m_ldLoadDirection;
	/// <summary>
	/// Every object tagged "ButtonMatch", collected once in Awake. Each name must parse as an
	/// integer match number, because CheckButtons calls int.Parse on it.
	/// </summary>
	private List<GameObject> 						m_listButtonMatches;
	
	private int 									m_iPanelStory = 0;
	/// <summary>
	/// The scroll position the season list eases toward in Update. It also decides which indicator
	/// ball Navegator shows.
	/// </summary>
	private float 									m_fPanelMoviment = 0;
	
	/// <summary>
	/// When true, Update eases the list toward m_fPanelMoviment. A drag sets it to false so the
	/// list follows the finger instead.
	/// </summary>
	private bool 									m_bMovedList = false;
	/// <summary>
	/// When true, Update runs CheckButtons every frame, so the match locks stay current while the
	/// seasons panel is open.
	/// </summary>
	private bool 									m_bPanelSeasons = false;
	
	public StoreAndroid 							ScriptStoreAndroid;

	public UIPanelManager 							PanelManager;
	
	public UIButton 								Secrets;
	
	public UIScrollList 							ListSeason;
	
	public PackedSprite 							FrameBall1;
	public PackedSprite 							FrameBall2;
	public PackedSprite 							FrameBall3;
	public PackedSprite 							FrameBall4;
	public PackedSprite 							FrameBall5;
	
	public UIStateToggleBtn 						SwitchModeButton;

	public Store 									ScriptStore;

	public Language 								CheckButtonLanguage;

	public SpriteText								ClickHere;
	public SpriteText								ClickHere2;

	public void Awake()
	{
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
		{
			CheckButtonLanguage.BrasilAtivate.Hide(false);
			CheckButtonLanguage.Brasil.Hide(true);
			CheckButtonLanguage.Usa.Hide(false);		
			CheckButtonLanguage.UsaAtivate.Hide(true);
		}

		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			CheckButtonLanguage.BrasilAtivate.Hide(true);
			CheckButtonLanguage.Brasil.Hide(false);
			CheckButtonLanguage.Usa.Hide(true);		
			CheckButtonLanguage.UsaAtivate.Hide(false);
		}

		// Restores normal time. Invoke delays and the deltaTime-based easing in Update both stop
		// when timeScale is 0.
		Time.timeScale = 1f;
		m_fPanelMoviment = 0;
		// The banner appears only when the NoAds preference is 0, which is also its value when
		// unset. It is destroyed before it is created.
		if (PlayerPrefs.GetInt (Config.NoAds,0) == 0){
			AdMobAndroid.destroyBanner();				//DESTROY-ADBANNER "Altura Bottom", "Largura Esquerda"
			AdMobAndroid.createBanner( AdMobAndroidAd.phone320x50, 0.0f, 0.0f);
		}
		m_listButtonMatches 	= new List<GameObject>();
		foreach (GameObject button in GameObject.FindGameObjectsWithTag( "ButtonMatch" )){
            m_listButtonMatches.Add(button);
		}
		CheckButtons();
	}

	private void Start()
	{
		SetPanel();		
		Invoke("LoadPanel",0.01f);
		// Clears the flag that Reset sets to 1, so the flag only holds until the menu starts
		// again.
		PlayerPrefs.SetInt ("Reseted", 0);
		if(PlayerPrefs.GetInt ("MenuFirstPanel", (int) Config.ePROGRESSION.NOSEASON) >= (int) Config.ePROGRESSION.SEASON1)
        {
			Invoke("LoadPanel",0.01f);
		}
		m_bMovedList = false;
		// From here on, drags and releases on the season list go through ScrollInputDelegate,
		// which controls paging.
		ListSeason.SetInputDelegate(ScrollInputDelegate);
	}

    //======================================= Inicio Update =======================================

    void Update()
	{	
		if (m_bPanelSeasons) {
			CheckButtons();
		}
		if ( m_bMovedList ) 
		{
			// Each frame covers Time.deltaTime * 15 of the remaining distance. At 60 fps that is
			// 0.25, so three quarters of the gap is left after each frame.
			ListSeason.ScrollPosition	= Mathf.Lerp( ListSeason.ScrollPosition, m_fPanelMoviment, 
			                                         Time.deltaTime * 15 );
		}

		// Both KidsMode 0 and 2 show toggle state 1, and only KidsMode 1 shows state 0. This runs
		// every frame, so a change SwitchMode makes shows up on the next frame.
		if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 0){
			SwitchModeButton.SetToggleState(1);
		}
		if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 2){
			SwitchModeButton.SetToggleState(1);
		}
		if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 1){
			SwitchModeButton.SetToggleState(0);
		}
	}

    //========================================= Fim Update =========================================
	
	public void DestroyBannerAdwhirl(){
		if (PlayerPrefs.GetInt(Config.NoAds ,0) == 0) {
			AdMobAndroid.destroyBanner();				//DESTROY-ADBANNER "Altura Bottom", "Largura Esquerda"
		}
		                  
	}
	
	public void CreditosDestroyBannerAdwhirl(){
		FlurryAndroid.logEvent ("creditos", false);
		DestroyBannerAdwhirl();
	}
	
	public void LoadPanel()
	{
		PanelManager.BringIn(m_sPanelToLoad, UIPanelManager.MENU_DIRECTION.Forwards);
	}
	
	public void LoadStory()
	{			
		// With no season started, this opens PanelStory0 and sets both the ball and time entries
		// to 0 for every season and match.
		if (PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.NOSEASON) == (int) Config.ePROGRESSION.NOSEASON) {
			m_sPanelToLoad = "PanelStory0";									//PanelStory0 - Panel null story.
			if (PlayerPrefs.GetInt (Config.NoAds, 0) == 0) {
				AdMobAndroid.destroyBanner();				//DESTROY-ADBANNER "Altura Bottom", "Largura Esquerda"
			}
			Invoke("LoadPanel",0.01f);

			for (int x = 1; x <= Config.TOTALSEASONS; x++) {
				for (int i = 1; i <= Config.TOTALMATCHES; i++) {
					PlayerPrefs.SetInt("S" + x + "M" + i,0);		//MatchIDBall
					PlayerPrefs.SetInt("S" + x + "M" + i + "T",0);	//MatchLastTime
				}
			}

		}
		else
		{
			// A LastSeason one past the final season wraps the menu back to season 1; any other
			// LastSeason opens its own season page.
			if (PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) == Config.TOTALSEASONS+1)
			{
				PlayerPrefs.SetInt("MenuFirstPanel", (int) Config.ePROGRESSION.SEASON1);
			}
			else
			{
				PlayerPrefs.SetInt("MenuFirstPanel", PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1));
			}
			// SetPanel must run after MenuFirstPanel is written, because it reads that key to
			// choose the page and the lit indicator ball.
			SetPanel();
			if (PlayerPrefs.GetInt("MenuFirstPanel", (int) Config.ePROGRESSION.SEASON1) != (int) Config.ePROGRESSION.SEASON1)
			{
				m_bPanelSeasons = true;
				PanelManager.BringIn("PanelSeasons", UIPanelManager.MENU_DIRECTION.Forwards);
				FlurryAndroid.logEvent ("selectMatchFromMenu", false);
			}
			Invoke("LoadPanel",0.01f);
		}
	}
	
	public void SetPanel()
	{	
		// Switches on the raw stored number, and an unset key counts as 0. Values outside 0 to 5
		// leave m_sPanelToLoad and the indicator balls as they were.
		switch (PlayerPrefs.GetInt ("MenuFirstPanel", 0))
		{
			case 0: 				
				m_bPanelSeasons = false;
				m_sPanelToLoad = "PanelMainMenu";
				break;
            case 1:
                m_bPanelSeasons = true;
                m_sPanelToLoad = "PanelSeasons";
                ListSeason.ScrollListTo(Config.PANELSEASON1);
                FrameBall1.Hide(false);
                FrameBall2.Hide(true);
                FrameBall3.Hide(true);
                FrameBall4.Hide(true);
                FrameBall5.Hide(true);
                break;
            case 2:
                m_bPanelSeasons = true;
                m_sPanelToLoad = "PanelSeasons";
                ListSeason.ScrollListTo(Config.PANELSEASON2);
                FrameBall1.Hide(true);
                FrameBall2.Hide(false);
                FrameBall3.Hide(true);
                FrameBall4.Hide(true);
                FrameBall5.Hide(true);
                break;
            case 3:
                m_bPanelSeasons = true;
                m_sPanelToLoad = "PanelSeasons";
                ListSeason.ScrollListTo(Config.PANELSEASON3);
                FrameBall1.Hide(true);
                FrameBall2.Hide(true);
                FrameBall3.Hide(false);
                FrameBall4.Hide(true);
                FrameBall5.Hide(true);
                break;
            case 4:
                m_bPanelSeasons = true;
                m_sPanelToLoad = "PanelSeasons";
                ListSeason.ScrollListTo(Config.PANELSEASON4);
                FrameBall1.Hide(true);
                FrameBall2.Hide(true);
                FrameBall3.Hide(true);
                FrameBall4.Hide(false);
                FrameBall5.Hide(true);

				// Being on season 4 with LastMatch at MATCH0 opens the season 4-5 purchase 0.1
				// seconds later.
				if(PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) == (int) Config.ePROGRESSION.SEASON4 && 
                    PlayerPrefs.GetInt ("LastMatch", (int) Config.eMATCHES.MATCH1) == (int) Config.eMATCHES.MATCH0) {
					
					Invoke("MenuBuySeason45", 0.1f);
				}
				break;
            case 5:
                m_bPanelSeasons = true;
                m_sPanelToLoad = "PanelSeasons";
                ListSeason.ScrollListTo(Config.PANELSEASON5);
                FrameBall1.Hide(true);
                FrameBall2.Hide(true);
                FrameBall3.Hide(true);
                FrameBall4.Hide(true);
                FrameBall5.Hide(false);
                break;
		}
		// Sets the easing target to the list's current position, so Update does not pull the list
		// away from the page SetPanel just chose.
		m_fPanelMoviment = ListSeason.ScrollPosition;
	}
	
	public void SetStory() 
	{
		// On a first play, progress starts at season 1, match 1, and the seasons panel opens.
		// Later calls open the story options panel instead.
		if (PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.NOSEASON) < (int) Config.ePROGRESSION.SEASON1) {
			
			PlayerPrefs.SetInt("LastSeason", (int) Config.ePROGRESSION.SEASON1);
			PlayerPrefs.SetInt("MenuFirstPanel", (int) Config.ePROGRESSION.SEASON1);
			PlayerPrefs.SetInt("LastMatch", (int) Config.eMATCHES.MATCH1);
			PlayerPrefs.SetInt("Match", (int) Config.eMATCHES.MATCH1);
			SetPanel();
			m_sPanelToLoad = "PanelSeasons";							//PanelSeasons - Seleção Temporadas-Fases.
			if (m_sPanelToLoad == "PanelSeasons") {
				m_bPanelSeasons = true;
			}
			Invoke("LoadPanel",0.01f);
		}
		else 
		{
			m_sPanelToLoad = "PanelOptionStory";
			Invoke("LoadPanel",0.01f);
		}	
		
		if (PlayerPrefs.GetInt (Config.NoAds, 0) == 0) {
			AdMobAndroid.destroyBanner();
			AdMobAndroid.createBanner( AdMobAndroidAd.phone320x50, 0.0f, 0.0f);
		}
		CheckButtons();
	}

	public void CallStory() 
	{
		if(PlayerPrefs.GetInt (Config.NoAds, 0) == 0){
			AdMobAndroid.destroyBanner();
		}
	}

	public void CheckButtons()
	{
		// If seasons 4-5 are owned while progress sits at season 3, match 0, this moves progress
		// to match 1 and points the menu at that season.
		if(PlayerPrefs.GetInt (Config.Season45,0) == 1 && PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) == (int) Config.ePROGRESSION.SEASON3 
		                                             && PlayerPrefs.GetInt ("LastMatch", (int) Config.eMATCHES.MATCH0) == (int) Config.eMATCHES.MATCH0)
		{
			PlayerPrefs.SetInt("LastSeason", (int) Config.ePROGRESSION.SEASON3);
			PlayerPrefs.SetInt("LastMatch", (int) Config.eMATCHES.MATCH1);
			PlayerPrefs.SetInt("MenuFirstPanel", PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1));
		}
		
		// The highest match number that stays unlocked. Each button whose name parses to this
		// number or less is made active.
		int iLockMatches;

		if (PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) == (int) Config.ePROGRESSION.SEASON3 && PlayerPrefs.GetInt ("LastMatch", (int) Config.eMATCHES.MATCH0) == (int) Config.eMATCHES.MATCH0 && PlayerPrefs.GetInt(Config.Season45,0) == 0) {
			iLockMatches = 30;
		}
		else if(PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) == 6)
		{
			iLockMatches = 60;
		}
		else {
			// For example, LastSeason 2 and LastMatch 3 give 2 * TOTALMATCHES + 3, so the buttons
			// for all earlier seasons plus the first three of the current one are shown.
			iLockMatches = PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.SEASON1) * Config.TOTALMATCHES + PlayerPrefs.GetInt ("LastMatch", (int) Config.eMATCHES.MATCH1);
		}

		for (int i = 0; i < m_listButtonMatches.Count; i++) {
			if (iLockMatches >= int.Parse(m_listButtonMatches[i].name)) {
				m_listButtonMatches[i].active = true;
			}else{		
				m_listButtonMatches[i].active = false;
			}
		}
	}
	
	public void CheckStory()
	{	
		FlurryAndroid.logEvent ("story", false);
		// Hides all six story buttons first, so the switch below only has to reveal Story1 through
		// StoryN for LastSeason N.
		GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(true);
		GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(true);
		GameObject.Find ("Story3").GetComponent<UIBtnChangePanel>().Hide(true);
		GameObject.Find ("Story4").GetComponent<UIBtnChangePanel>().Hide(true);
		GameObject.Find ("Story5").GetComponent<UIBtnChangePanel>().Hide(true);
		GameObject.Find ("Story6").GetComponent<UIBtnChangePanel>().Hide(true);

		// Values outside 1 to 6, including NOSEASON, leave every story button hidden.
		switch (PlayerPrefs.GetInt ("LastSeason", (int) Config.ePROGRESSION.NOSEASON))
		{
		case 1:
			GameObject.Find("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		case 2:
			GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		case 3:
			GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story3").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		case 4:
			GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story3").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story4").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		case 5:
			GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story3").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story4").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story5").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		case 6:
			GameObject.Find ("Story1").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story2").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story3").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story4").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story5").GetComponent<UIBtnChangePanel>().Hide(false);
			GameObject.Find ("Story6").GetComponent<UIBtnChangePanel>().Hide(false);
			break;
		}
	}
	
	public void Reset() 
	{
		// Removes all progress keys. MenuFirstPanel goes back to NOSEASON so the next menu opens
		// on the main panel, and Reseted is set to 1 until the next Start clears it.
		PlayerPrefs.DeleteKey("Match");
		PlayerPrefs.DeleteKey("LastMatch");
		PlayerPrefs.DeleteKey("LastSeason");
		PlayerPrefs.SetInt("MenuFirstPanel", (int) Config.ePROGRESSION.NOSEASON);
		PlayerPrefs.SetInt("Reseted", 1);
		for (int x=1; x <= Config.TOTALSEASONS; x++) {
			PlayerPrefs.DeleteKey("S" + x);
			for (int i= 1; i <= Config.TOTALMATCHES; i++){
				PlayerPrefs.DeleteKey("S" + x + "M" + i);
				PlayerPrefs.DeleteKey("S" + x + "M" + i + "T");
			}
		}
		FlurryAndroid.logEvent ("reset", false);
	}
	
	public void SetSeasonAndMatch(int iMatchID, int iSeasonID)
	{	
		// Stores the season as MenuFirstPanel so the menu reopens on that season when it is next
		// loaded.
		PlayerPrefs.SetInt("MenuFirstPanel", iSeasonID);
		PlayerPrefs.SetInt("Match", iMatchID);
		PanelManager.BringInImmediate("Loading1", UIPanelManager.MENU_DIRECTION.Forwards);
		// Scene index is season + 1, so season 2 loads scene 3.
		Application.LoadLevel(iSeasonID + 1);
	}

	public void CheckBuy()
    {
		CheckButtons();
		// The Secrets button is shown only when its purchase preference is nonzero.
		if(PlayerPrefs.GetInt ("com.bratevex.fox.secrets", 0) == 0 ) {
			Secrets.Hide(true);
		}
		else
        {
			Secrets.Hide(false);
		}
		CreateBannerAdwhirl();
		FlurryAndroid.logEvent("options", false);
	}
	
	public void ScrollInputDelegate(ref POINTER_INFO ptr)
	{		
		switch( ptr.evt )
		{
			case POINTER_INFO.INPUT_EVENT.DRAG :
				m_bMovedList = false;
				break;
			case POINTER_INFO.INPUT_EVENT.RELEASE :
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF :
				// A release at least 0.03 past the target moves it one page (0.25) forward, capped
				// at PANELSEASON5. A release 0.03 short moves it one page back, floored at
				// PANELSEASON1. For example, with the target at 0.25, a release at 0.29 moves it
				// to 0.5, while a release at 0.27 keeps 0.25 and the list snaps back.
				if (ListSeason.ScrollPosition - m_fPanelMoviment >= 0.03f)
				{
					m_fPanelMoviment = m_fPanelMoviment + 0.25f;
					if (m_fPanelMoviment >= Config.PANELSEASON5)
					{
						m_fPanelMoviment = Config.PANELSEASON5;
					}
				}
				else if (ListSeason.ScrollPosition - m_fPanelMoviment <= -0.03f)
				{
					m_fPanelMoviment = m_fPanelMoviment - 0.25f;
					if (m_fPanelMoviment <= Config.PANELSEASON1)
					{
						m_fPanelMoviment = Config.PANELSEASON1;
					}
				}

				// The indicator balls are updated before easing restarts, so they show the page
				// the list is heading to.
				Navegator();
				m_bMovedList = true; 
				break;
			default:
				break;
		}
	}
	
	public void Navegator()
	{
		// Compares floats exactly, so a ball changes only when the target equals one of the five
		// page constants. Any other value leaves the balls as they were.
		if (m_fPanelMoviment == Config.PANELSEASON1 )
		{
			FrameBall1.Hide(false);
			FrameBall2.Hide(true);
			FrameBall3.Hide(true);
			FrameBall4.Hide(true);
			FrameBall5.Hide(true);
		}
		if (m_fPanelMoviment == Config.PANELSEASON2 )
		{
			FrameBall1.Hide(true);
			FrameBall2.Hide(false);
			FrameBall3.Hide(true);
			FrameBall4.Hide(true);
			FrameBall5.Hide(true);
		}
		if (m_fPanelMoviment == Config.PANELSEASON3 )
		{
			FrameBall1.Hide(true);
			FrameBall2.Hide(true);
			FrameBall3.Hide(false);
			FrameBall4.Hide(true);
			FrameBall5.Hide(true);
		}
		if (m_fPanelMoviment == Config.PANELSEASON4 )
		{
			FrameBall1.Hide(true);
			FrameBall2.Hide(true);
			FrameBall3.Hide(true);
			FrameBall4.Hide(false);
			FrameBall5.Hide(true);
		}
		if (m_fPanelMoviment == Config.PANELSEASON5 )
		{
			FrameBall1.Hide(true);
			FrameBall2.Hide(true);
			FrameBall3.Hide(true);
			FrameBall4.Hide(true);
			FrameBall5.Hide(false);
		}
	}
	
	public void OpenFeintLaunchDashboard()
	{
		FlurryAndroid.logEvent ("openfeint", false);
	}
	
	public void CreateBannerAdwhirl(){
		if (PlayerPrefs.GetInt (Config.NoAds, 0) == 0) {
			AdMobAndroid.createBanner( AdMobAndroidAd.phone320x50, 0.0f, 0.0f);
		}
	}
	
	public void LogSecretAchievements(){
		FlurryAndroid.logEvent ("secretAchievements", false);
	}
	
	public void SwitchMode()
	{
		// Saved first so that DismissPanel can bring this panel back after the popup.
		m_sLastPanel = PanelManager.CurrentPanel.name;
		// KidsMode 0 means not bought, so the purchase popup opens. Values 1 and 2 switch between
		// each other, and Update maps them onto the toggle.
		if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 0)
		{
			PanelManager.BringInImmediate("PopupKidsMode", UIPanelManager.MENU_DIRECTION.Forwards);
		}
		else if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 1)
		{
			PlayerPrefs.SetInt(Config.KidsMode, 2);
		}
		else if(PlayerPrefs.GetInt(Config.KidsMode, 0) == 2)
		{
			PlayerPrefs.SetInt(Config.KidsMode, 1);
		}
	}
	
	public void DismissPanel()
	{
		PanelManager.BringInImmediate(m_sLastPanel, UIPanelManager.MENU_DIRECTION.Backwards);
	}
	
	public void BuyKidsMode()
	{
		FlurryAndroid.logEvent ("Kids Mode from Select Match", false);
		ScriptStoreAndroid.Purchase(Config.KidsMode, false, false);
	}
	
	public void BuyNoAds()
    {
		FlurryAndroid.logEvent ("NoAds from Popup", false);
		ScriptStoreAndroid.Purchase(Config.NoAds, false, false);
	}

	public void MenuBuySeason45()
	{
		FlurryAndroid.logEvent ("Seasons 3, 4 and 5 from Select Match", false);
		// The event is logged on every call, but the purchase only starts when seasons 4-5 are not
		// already owned.
		if(PlayerPrefs.GetInt(Config.Season45,0) == 0)
        {
			ScriptStoreAndroid.Purchase(Config.Season45, false, false);
		}	
	}
}
