using UnityEngine;

public class EventController : MonoBehaviour {
	
	private static EventController instance = null;
	
	/// <summary>
	/// Creates a persistent EventController on first access when no instance has run Awake yet.
	/// </summary>
	public static EventController Instance 
	{
	    get 
		{
	        if (instance == null) 
			{
	            GameObject eventController = new GameObject();
	            instance = eventController.AddComponent<EventController> ();
	            eventController.name = "EventController";
	        }
	        return instance;
	    }
	}
	
	// Assert the singleton pattern, otherwise destroy it
    void Awake() 
	{
        //Verificar instancia duplocada
        if(instance != null && instance != this)
		{
            //Making sure theres no duplicated singleton
            Destroy(gameObject);
            // Only the first instance survives; later copies, e.g. from reloading a scene that
            // contains one, destroy themselves.
            return;
        }
        instance = this;
        // Kept across scene loads so the session calls below run in every scene.
        DontDestroyOnLoad(gameObject);
    }
	
	//Variaveis locais
	private bool m_bPaused;
	
	
	void Start () 
	{
		m_bPaused = false;
		
	}
	
	/// <summary>
	/// Escape is also the Android back key; the analytics session is ended before quitting.
	/// </summary>
	void Update () 
	{
		//Funcao se botao "Voltar" foi pressionado
		if(Input.GetKey(KeyCode.Escape))
		{
			//Termina Flurry Session
			FlurryAndroid.onEndSession();
			
			//Termina o jogo
			 Application.Quit();
		}
	}
	
	//Pausa no jogo
	void OnApplicationPause(bool pause)
	{
		//Funcao para pausar ou iniciar o flurry toda vez que o jogo for aberto ou fechado
		if(pause)
		{
			//Termina Flurry Session
			FlurryAndroid.onEndSession();
		}
		else
		{
			//Inicia Flurry Session
			FlurryAndroid.onStartSession(Config.FlurryIDAndroid);
		}
		
		m_bPaused = pause;
	}
	
	//Termina o jogo
	void OnApplicationQuit()
	{
		//Termina Flurry Session
		FlurryAndroid.onEndSession();
	}
}
