/*
 * Drives a physics puck through one match. shotPuck launches it from rest, Update watches it each
 * frame, and the collision and trigger callbacks change a shot counter, scores and sound as it
 * hits players, walls, posts and zones. Flags that the at-rest branch of Update re-arms let ally
 * and enemy contact each change the count at most once until the puck rests again. Resting in a
 * fire zone turns every collider gathered by Init into a trigger, so the next shot passes through
 * them. Goal, hole, end zone or an empty shot count set m_bGameOver, after which Update only stops
 * the audio.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MovePuck : MonoBehaviour
{
    /// <summary>
    /// Set while the puck carries the fire state from a FireZone; it disables StopZone and
    /// StickyZone slowing and keeps exited obstacles as triggers.
    /// </summary>
    bool m_bFirePuck;
    /// <summary>
    /// Set with m_bFirePuck on resting in a FireZone and cleared by shotPuck; when the puck next
    /// rests with it clear, Update drops the fire state, so it lasts until the puck stops after the
    /// next shot.
    /// </summary>
    bool m_bFirePuckControl;
    /// <summary>
    /// Position at the moment of the last accepted shot; a Referee hit puts the puck back here.
    /// </summary>
    Vector3 v3PuckLastPosition;
    /// <summary>
    /// Every object tagged Players, Objects, Objects1 or Referee found by Init; their colliders are
    /// switched between solid and trigger as a group.
    /// </summary>
    List<GameObject> m_listColliders;
    /// <summary>
    /// Zones and player objects deactivated on contact; RestartZones reactivates them.
    /// </summary>
    List<GameObject> m_listZones;
    /// <summary>
    /// Once set, Update only stops audio and the trigger callbacks do nothing.
    /// </summary>
    bool m_bGameOver;
    /// <summary>
    /// Ally contact adds a shot and enemy contact removes one while its flag is set; the flag then
    /// stays clear until Update re-arms both at rest.
    /// </summary>
    bool m_bAllyCollider;
    bool m_bEnemyCollider;
    /// <summary>
    /// True while m_listColliders are triggers because of a fire zone, telling Update to make them
    /// solid again.
    /// </summary>
    bool m_bFireCollider;
    /// <summary>
    /// Puck position captured in Init; above its height the puck counts as airborne and its sprite
    /// grows and shrinks.
    /// </summary>
    Vector3 inicialPosition;
    /// <summary>
    /// Height on the previous airborne frame, used to tell rising from falling; 0 while not
    /// airborne.
    /// </summary>
    float m_fHighPuckPosition;
    /// <summary>
    /// Remaining shots; enemy hits can take it to zero or below, and Update ends the match when it
    /// is not positive at rest.
    /// </summary>
    int m_iNumberofShots;
    /// <summary>
    /// Obstacle objects whose trigger volume the puck is inside, kept by OnTriggerEnter and
    /// OnTriggerExit.
    /// </summary>
    List<GameObject> m_listPlayers;
    /// <summary>
    /// Fixed position set in Init for Spark and WaterPuck, and where waitAnim returns Spark.
    /// </summary>
    Vector3 vecSparkPosition;
    
    public float Speed = 6;
    public PackedSprite Spark;
    public PackedSprite Puck;
    public PackedSprite PuckEffect;
    public PackedSprite WaterPuck;
    public int MatchID;
    public TouchInput TouchInput;
    public AudioController PlayAudio;
    public PackedSprite FireEffect;
    public GameObject particle;
    public GameObject particleIce;
    public SpriteText TextMinusShot;
    public SpriteText TextPlusShot;
    // Use this for initialization
    
	
    
    public void Start()
    {
        // The lists are created here rather than in Init, so Init, which appends to
        // m_listColliders, must run after Start.
        m_listZones = new List<GameObject>();
        m_listPlayers = new List<GameObject>();
        m_listColliders = new List<GameObject>();
    }
    
    /// <summary>
    /// Resets the flags for a new match with the given shot count, records the resting position and
    /// gathers the colliders used later.
    /// </summary>
    public void Init(int iNumberofShots)  
    {
        vecSparkPosition = new Vector3(-12.14133f, -8.388334f, -37.88201f);
        Spark.transform.position = vecSparkPosition;
        WaterPuck.transform.position = vecSparkPosition;
        // Captured here, so the airborne test in Update compares against where the puck sits when
        // Init runs.
        inicialPosition = transform.position;
        
        m_fHighPuckPosition = 0;
        
        PuckEffect.Hide(false);           
        m_iNumberofShots = iNumberofShots;
        
        m_bFireCollider = false;
        gameObject.active = true;
        m_bGameOver = false;
        m_bFirePuck = false;
        m_bFirePuckControl = false;
        
        m_bAllyCollider = true;
        m_bEnemyCollider = true;
        
        // Get Colliders to use on goal and on trigger
        foreach (GameObject gObject in GameObject.FindGameObjectsWithTag("Players"))
        {
            m_listColliders.Add(gObject);
            // Every gathered collider starts solid; a fire zone later switches all of them to
            // triggers at once.
            gObject.collider.isTrigger = false;
        }
        
        foreach (GameObject gObject in GameObject.FindGameObjectsWithTag("Objects"))
        {
            m_listColliders.Add(gObject);
            gObject.collider.isTrigger = false;
        }
        
        foreach (GameObject gObject in GameObject.FindGameObjectsWithTag("Objects1"))
        {
            m_listColliders.Add(gObject);
            gObject.collider.isTrigger = false;
        }
        
        foreach (GameObject gObject in GameObject.FindGameObjectsWithTag("Referee"))
        {
            m_listColliders.Add(gObject);
            gObject.collider.isTrigger = false; 
        }
    }
    
    // Update is called once per frame
    void Update ()
    {                        
        if(!m_bGameOver)                
        {            
            // Check if some 3D player is in the puck
            foreach(GameObject gPlayers in m_listPlayers)
            {
                // Non-matching entries set the object solid first, but the break after a match
                // keeps the trigger value, so an overlapped object ends as a trigger exactly when
                // it is in m_listColliders; with that list empty nothing changes.
                foreach(GameObject gObject in m_listColliders)
                {
                    if(gPlayers.Equals(gObject))
                    {
                        gPlayers.collider.isTrigger = true;
                        break;
                    }                    
                    gPlayers.collider.isTrigger = false;      
                }
            }
            
            // Check to start or not the puck
            if(rigidbody.velocity.magnitude == 0)
            {   
                // With KidsMode stored as 1 an empty shot count does not end the match.
                if(m_iNumberofShots <= 0 && PlayerPrefs.GetInt(Config.KidsMode, 0) != 1)
                {
                    TextMinusShot.Hide(true);
                    TextPlusShot.Hide(true);
                    // The Match is found by name: MatchID 2 finds the object named Match2.
                    GameObject.Find("Match"+MatchID).GetComponent<Match>().GameOver();
                    FlurryAndroid.logEvent("Game Over Shots", false);
                    m_bGameOver = true;
                    PlayAudio.PlayEndZoneAudio();  
                    GameObject.Find("FirePuckAudio").audio.Stop();
                }
                
                // Reset at rest so BounceMaster counts wall bounces within a single shot.
                PlayerPrefs.SetInt("BounceMaster", 0); // Achievemnt
                
                // Shooting is enabled on every still frame; shotPuck itself also ignores calls
                // while the puck moves.
                TouchInput.CanShot(); // Enable to shot
                if(!PuckEffect.IsAnimating())
                    PuckEffect.PlayAnim(0);
                PuckEffect.transform.position = transform.position;
                PuckEffect.Hide(false);
                
                // Stop Sound
                audio.Stop();
        
                // Not hot puck to change spte animation
                if(m_bFirePuck == false)
                {
                    // Reached only outside the fire state; restores the normal sprite animation.
                    Puck.PlayAnim("Puck");
                    if(m_bFirePuckControl == false)
                        FireEffect.transform.position = new Vector3(-13.28708f, 1.866034f, -35.95823f);
                        
                    // Remove colliisons
                    if(m_bFireCollider == true)
                    {
                        // Restoring here rather than below means that after a fire shot stops,
                        // m_bFirePuck is cleared below on the first still frame and the colliders
                        // turn solid on the next one.
                        foreach(GameObject gObject in m_listColliders)                    
                        {
                            gObject.collider.isTrigger = false;                         
                        }   
                        m_bFireCollider = false;
                    }
                }
                                
                // If player cancel the fire zone
                if(m_bFirePuckControl == false)
                {
                    // Fire state survives a stop only while m_bFirePuckControl is set, that is
                    // while no shot has been taken since entering the FireZone.
                    m_bFirePuck = false;
                    GameObject.Find("FirePuckAudio").audio.Stop();
                }
                
                // Re-arms one ally bonus and one enemy penalty for the next shot.
                m_bAllyCollider = true;
                m_bEnemyCollider = true;
            }
            else
            {
                // A fire puck drags FireEffect along, offset by -0.01 in y and +0.1 in z.
                if(m_bFirePuck == true)
                    FireEffect.transform.position = new Vector3(Puck.transform.position.x, Puck.transform.position.y-0.01f, Puck.transform.position.z+0.1f);
                PuckEffect.Hide(true);
                
                // Above the start height the sprite grows 0.005 per frame while rising and shrinks
                // while not, never below 0.6041667; a width of 0.62 at the peak goes 0.615, 0.61,
                // 0.605, then clamps.
                if(inicialPosition.y < transform.position.y)
                {     
                    if(m_fHighPuckPosition < transform.position.y)
                    {
                        Puck.SetSize(Puck.width + 0.005f,Puck.height + 0.005f);
                    }
                    else
                    {
                        Puck.SetSize(Puck.width - 0.005f,Puck.height - 0.005f);
                        if(Puck.width < 0.6041667f || Puck.height < 0.6041667f)
                        {
                            Puck.SetSize(0.6041667f, 0.6041667f);
                        }                        
                    }                    
                    
                    m_fHighPuckPosition = transform.position.y; 
                    // RampScore is called on every airborne frame, so its total depends on how
                    // many frames the puck stays above the start height.
                    GameObject.Find("Match"+MatchID).GetComponent<Match>().RampScore();
                }
                else
                {
                    // At or below the start height the sprite snaps back to its base size and peak
                    // tracking restarts.
                    Puck.SetSize(0.6041667f, 0.6041667f);
                    m_fHighPuckPosition = 0;
                }
            } 
            
            // Check PlayerPrefs to disable sound
            if(PlayerPrefs.GetInt("IsSoundOn", 0) != 0)
                audio.Stop();
            
            if(PlayerPrefs.GetInt("IsSoundOn", 0) != 1)
            {   
                if(rigidbody.velocity.magnitude != 0 && !audio.isPlaying)
                {
                    audio.loop = true;
                    audio.Play();
                }
            }
            
            // Change Pitch depending on puck velocity
            audio.pitch = 1 + Mathf.Sqrt(rigidbody.velocity.x*rigidbody.velocity.x + rigidbody.velocity.z*rigidbody.velocity.z);
        }
        else
        {
            audio.Stop();
        }
    }
    
    /// <summary>
    /// Launches the puck from rest along v3Distance in the x-z plane with a multiplier stepped by
    /// drag length; calls while it moves are ignored, and each accepted shot costs one shot and
    /// updates the Match.
    /// </summary>
    public void shotPuck(Vector3 v3Distance)
    {
        if(rigidbody.velocity.magnitude == 0)
        {   
            PlayAudio.PlayPuckAudio();
            
            FireEffect.transform.localScale = new Vector3(1.5f, 1.5f, 0f);
            FireEffect.PlayAnim(1);
            if(PlayerPrefs.GetInt("MasterShooter", 0) < 500)
            {
                PlayerPrefs.SetInt("MasterShooter", PlayerPrefs.GetInt("MasterShooter", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Master Shooter");
                Achievment.Clear();
            }
            
            // Saved before the velocity changes so a Referee hit can return the puck to where this
            // shot began.
            v3PuckLastPosition = transform.position;
            
            // Multiplier is 4.7 below 0.8, 5 below 1.1, 5.4 below 1.4, 5.8 below 1.7, else 6;
            // (1.2, 0, 0) gives velocity (6.48, 0, 0). The y component counts toward the magnitude
            // but is dropped from the velocity.
            if(v3Distance.magnitude < 0.8f)
            {
                rigidbody.velocity = new Vector3( v3Distance.x*4.7f,0,v3Distance.z*4.7f);
            }
            else if(v3Distance.magnitude >= 0.8f && v3Distance.magnitude < 1.1f)
            {
                rigidbody.velocity = new Vector3( v3Distance.x*5,0,v3Distance.z*5);
            }
            else if(v3Distance.magnitude >= 1.1f && v3Distance.magnitude < 1.4f)
            {
                rigidbody.velocity = new Vector3( v3Distance.x*5.4f,0,v3Distance.z*5.4f);
            }
            else if(v3Distance.magnitude >= 1.4f && v3Distance.magnitude < 1.7f)
            {
                rigidbody.velocity = new Vector3( v3Distance.x*5.8f,0,v3Distance.z*5.8f);
            }
            else
            {
                rigidbody.velocity = new Vector3( v3Distance.x*6,0,v3Distance.z*6);
            }
            
            // Clearing this makes Update drop the fire state once the puck stops after this shot.
            m_bFirePuckControl = false;
            
            if( PlayerPrefs.GetInt("Traveler", 1) < 8000 )
            {
                // The sum is truncated when stored: a total of 100 plus a drag of 1.7 is saved as
                // 101; an absent key starts at 1.
                PlayerPrefs.SetInt("Traveler", (int)(PlayerPrefs.GetInt("Traveler", 1) + v3Distance.magnitude) );
            }         
            else if( PlayerPrefs.GetInt("Traveler", 1) >= 8000 )
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Traveler");
                Achievment.Clear();      
            }   
            m_iNumberofShots--;
            GameObject.Find("Match"+MatchID).GetComponent<Match>().UpdateShots();
        }
    }
    
    // Collision Messages
    public void OnCollisionEnter(Collision collision) 
    {
        PlayerPrefs.SetInt("Untouchable", 0); // Achievment
        
        if(collision.gameObject.tag == "Kicker")
        {
            PlayAudio.PlayKickerAudio();
            // A Kicker replaces the current velocity with a fixed push of 15 along +z, whatever
            // the incoming direction.
            rigidbody.velocity = new Vector3( 0,0,15);
        }
        
        if(collision.gameObject.tag == "GK")
        {
            Dictionary<string,string> Achievment = new Dictionary<string, string>();
            Achievment.Add("Achievment", "That was close");
            Achievment.Clear();
        }
                
        // Only the first enemy contact while the flag is set costs a shot.
        if(collision.gameObject.tag == "Players" && m_bEnemyCollider == true)
        {
            PlayAudio.PlayEnemyAudio();
            
            m_iNumberofShots--;
            m_bEnemyCollider = false;
            
            Spark.Hide(false);
            Spark.transform.position = Puck.transform.position;
            TextMinusShot.transform.position = collision.transform.position;
            // The -1 text starts at the hit object, moved -0.15 in x and +1.5 in z.
            TextMinusShot.transform.position = new Vector3(TextMinusShot.transform.position.x - 0.15f, TextMinusShot.transform.position.y, TextMinusShot.transform.position.z + 1.5f);
            TextMinusShot.Hide(false);
            Vector3 newPositionMinus = GameObject.FindGameObjectWithTag("FullGoal").transform.position;
            newPositionMinus.z = newPositionMinus.z + 2.5f;
            newPositionMinus.y = newPositionMinus.y + 3f;
            // The tween moves the text in x and y toward the FullGoal's x and its y raised by 3,
            // over one second.
            iTween.MoveTo(TextMinusShot.gameObject, 
                iTween.Hash(
                "name", "TextMinusShot",        
                "x", newPositionMinus.x, // Direcao X
                "y", newPositionMinus.y, // Direcao Y
                "time", 1.0f,            // Tempo
                "oncomplete", "StopMinus" 
                ));            
            
            Spark.PlayAnim(0); 
            // waitAnim hides the spark after 0.25 s and both shot texts after a further 0.75 s,
            // matching the one-second tween.
            StartCoroutine("waitAnim");
            
            GameObject.Find("Match"+MatchID).GetComponent<Match>().UpdateShots();
        }
        
        if(collision.gameObject.tag == "Objects")
        {   
            // Ice particles spawn at the puck's position on each Objects hit.
            Instantiate(particleIce, Puck.transform.position, Quaternion.identity);
            PlayAudio.PlayEnemyAudio();
        }
        
        if(collision.gameObject.tag == "Objects1")
        {   
            PlayAudio.PlayEnemyAudio();
        }
            
        if(collision.gameObject.tag == "UpperGoalPost")
        {
            PlayAudio.PlayGoalAudio();
            // An upper post awards the goal-post score twice.
            GameObject.Find("Match"+MatchID).GetComponent<Match>().GoalPostScore();
            GameObject.Find("Match"+MatchID).GetComponent<Match>().GoalPostScore();
        
            Dictionary<string,string> Achievment = new Dictionary<string, string>();
            Achievment.Add("Achievment", "Air Target");
            Achievment.Clear();
        }
        
        if(collision.gameObject.tag == "GoalPost")
        {
            PlayAudio.PlayGoalAudio();
            GameObject.Find("Match"+MatchID).GetComponent<Match>().GoalPostScore();
            // PostHitter counts consecutive post hits, since any other collision resets it to 0
            // below, and it stops rising at 5.
            if(PlayerPrefs.GetInt("PostHitter", 0) < 5)
            {
                PlayerPrefs.SetInt("PostHitter", PlayerPrefs.GetInt("PostHitter", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Goal Post Hitter");
                Achievment.Clear();
            }
        }
        else
        {
            PlayerPrefs.SetInt("PostHitter", 0);
        }
        
        if(collision.gameObject.tag == "Wall")
        {            
            PlayAudio.PlayWallAudio();
            // BounceMaster counts wall hits within one shot, since Update resets it at rest, and
            // stops rising at 3.
            if(rigidbody.velocity.magnitude != 0)
            {
                if(PlayerPrefs.GetInt("BounceMaster", 0) < 3 )
                {
                    PlayerPrefs.SetInt("BounceMaster", PlayerPrefs.GetInt("BounceMaster", 0) + 1);
                }
                else
                {
                    Dictionary<string,string> Achievment = new Dictionary<string, string>();
                    Achievment.Add("Achievment", "Bounce Master");
                    Achievment.Clear();
                }                
            }
        }
        
        // Only the first ally contact while the flag is set adds a shot; TextPlusShot follows the
        // same path and timing as TextMinusShot.
        if(collision.gameObject.tag == "AllyPlayer" && m_bAllyCollider == true)
        {
            PlayAudio.PlayAllyAudio();
            TextPlusShot.transform.position = collision.transform.position;
            TextPlusShot.transform.position = new Vector3(TextPlusShot.transform.position.x - 0.15f, TextPlusShot.transform.position.y, TextPlusShot.transform.position.z + 1.5f);
            TextPlusShot.Hide(false);
            Vector3 newPositionPlus = GameObject.FindGameObjectWithTag("FullGoal").transform.position;
            newPositionPlus.z = newPositionPlus.z + 2.5f;
            newPositionPlus.y = newPositionPlus.y + 3f;
            iTween.MoveTo(TextPlusShot.gameObject, 
                iTween.Hash(
                "name", "TextPlusShot",        
                "x", newPositionPlus.x, // Direcao X
                "y", newPositionPlus.y, // Direcao Y
                "time", 1.0f,            // Tempo
                "oncomplete", "StopPlus"
                ));
            StartCoroutine("waitAnim");
            m_iNumberofShots++;
            GameObject.Find("Match"+MatchID).GetComponent<Match>().UpdateShots();
            m_bAllyCollider = false;
            
            if(PlayerPrefs.GetInt("TeamWork", 0) < 50)
            {
                PlayerPrefs.SetInt("TeamWork", PlayerPrefs.GetInt("TeamWork", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Team Work");
                Achievment.Clear();
            }
        }
        
        if(collision.gameObject.tag == "Referee")
        {
            PlayAudio.PlayRefereeAudio();
            // A Referee hit puts the puck back at rest where the shot began; the shot stays spent.
            rigidbody.velocity = new Vector3(0,0,0);
            transform.position = v3PuckLastPosition;
            
            if(PlayerPrefs.GetInt("PoorReferee", 0) < 30)
            {
                PlayerPrefs.SetInt("PoorReferee", PlayerPrefs.GetInt("PoorReferee", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Poor Referee");
                Achievment.Clear();
            }
        }
        
        // Falling into a Hole ends the match; the m_bGameOver check keeps a second hole contact
        // from repeating it.
        if(collision.gameObject.tag == "Hole" && !m_bGameOver)
        {
            FlurryAndroid.logEvent("gameOverHole", false);
            FireEffect.transform.position = new Vector3(-13.28708f, 1.866034f, -35.95823f);
            PlayAudio.PlayWaterAudio();
            // The splash sits at the hole's x and z, while HoleCorner below places it at the
            // puck's own position.
            WaterPuck.transform.position = new Vector3(collision.transform.position.x, 3, collision.transform.position.z);
            WaterPuck.PlayAnim(0);
            PlayAudio.PlayEndZoneAudio();
            GameObject.Find("FirePuckAudio").audio.Stop();
            rigidbody.velocity = new Vector3(0,0,0);
            // Deactivating the puck stops Update from running for it; returnColliders still
            // restores any fire-state triggers.
            gameObject.active = false;
            m_bGameOver = true;
            returnColliders();  
            TextMinusShot.Hide(true);
            TextPlusShot.Hide(true);
            GameObject.Find("Match"+MatchID).GetComponent<Match>().GameOver();
            
            if(PlayerPrefs.GetInt("FreeFalling", 0) < 50)
            {
                PlayerPrefs.SetInt("FreeFalling", PlayerPrefs.GetInt("FreeFalling", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Free Falling");
                Achievment.Clear();
            }
        }
        
        // Same ending as Hole, except the splash is placed at the puck and no analytics event is
        // logged.
        if(collision.gameObject.tag == "HoleCorner" && !m_bGameOver)
        {
            FireEffect.transform.position = new Vector3(-13.28708f, 1.866034f, -35.95823f);
            PlayAudio.PlayWaterAudio();
            WaterPuck.transform.position = new Vector3(transform.position.x, 3, transform.position.z);
            WaterPuck.PlayAnim(0);
            PlayAudio.PlayEndZoneAudio();
            GameObject.Find("FirePuckAudio").audio.Stop();
            rigidbody.velocity = new Vector3(0,0,0);
            gameObject.active = false;
            m_bGameOver = true;
            returnColliders();  
            TextMinusShot.Hide(true);
            TextPlusShot.Hide(true);
            GameObject.Find("Match"+MatchID).GetComponent<Match>().GameOver();
            
            if(PlayerPrefs.GetInt("FreeFalling", 0) < 50)
            {
                PlayerPrefs.SetInt("FreeFalling", PlayerPrefs.GetInt("FreeFalling", 0) + 1);
            }
            else
            {
                Dictionary<string,string> Achievment = new Dictionary<string, string>();
                Achievment.Add("Achievment", "Free Falling");
                Achievment.Clear();
            }
        }
    }
    
    //Animacao Agua
    public void AnimPuckinWater()
    {
        // Plays the water ending at the puck's position without setting m_bGameOver or notifying
        // the Match, unlike the Hole handlers.
        WaterPuck.transform.position = new Vector3(transform.position.x, 3, transform.position.z);
        WaterPuck.PlayAnim(0);
        PlayAudio.PlayEndZoneAudio();
        GameObject.Find("FirePuckAudio").audio.Stop();
        rigidbody.velocity = new Vector3(0,0,0);
        gameObject.active = false;
        
    }
    
    public void OnCollisionStay(Collision collision)
    {
        if(collision.gameObject.tag == "Players")
        {
            // A player collider touched while the puck rests is deactivated and recorded, so it
            // stays hidden until RestartZones.
            if(rigidbody.velocity.magnitude == 0)
            {
                m_listZones.Add(collision.gameObject);
                collision.gameObject.active = false;
            }
        }
    }
    
    public void OnCollisionExit(Collision collision)
    {
        // Exit changes the count only if Enter has not already cleared the flag; a contact still
        // in place when Update re-arms the flags at rest is counted when the puck leaves it.
        if(collision.gameObject.tag == "AllyPlayer" && m_bAllyCollider == true)
        {
            m_iNumberofShots++;
            GameObject.Find("Match"+MatchID).GetComponent<Match>().UpdateShots();
            m_bAllyCollider = false;
        }
        
        if(collision.gameObject.tag == "Players" && m_bEnemyCollider == true)
        {
            m_iNumberofShots--;
            GameObject.Find("Match"+MatchID).GetComponent<Match>().UpdateShots();
            m_bEnemyCollider = false;
        }
    }
    
    public void StopPlus()
    {
        // Called by the plus text tween's oncomplete; StopMinus does the same for the minus text.
        iTween.StopByName("TextPlusShot");
    }
    
    public void StopMinus()
    {
        iTween.StopByName("TextMinusShot");
    }
    
    // Trigger Messages
    public void OnTriggerEnter(Collider collision) 
    {
        // All trigger handling stops once the match has ended.
        if(!m_bGameOver)
        {
            // Obstacles act as triggers only in fire state, so entries here are passed through and
            // tracked until exit.
            if(collision.gameObject.tag == "Players" || collision.gameObject.tag == "Objects"|| collision.gameObject.tag == "Objects1")
            {
                m_listPlayers.Add(collision.gameObject);
            }
                
            // A goal ends play through Match.Goal instead of GameOver and makes the colliders
            // solid again.
            if(collision.gameObject.tag == "Goal")
            {
                GameObject.Find("FirePuckAudio").audio.Stop();   
                PlayAudio.PlayPuckGoalAudio();
                
                m_bGameOver = true;
                returnColliders();
                PuckEffect.Hide(true);
                GameObject.Find("Match"+MatchID).GetComponent<Match>().Goal();
            }
            
            if(collision.gameObject.tag == "StickyZone")
            {
                // The sticky sound plays only if the puck enters already at rest; the slowing
                // itself happens in OnTriggerStay.
                if(!m_bFirePuck)
                {
                    if(rigidbody.velocity.magnitude == 0)                            
                        PlayAudio.PlayStickyZoneAudio();
                }
            }
            
            if(collision.gameObject.tag == "StopZone")
            {
                if(!m_bFirePuck)
                {
                    // Keeps 20% of horizontal velocity and zeroes y: (5, 0, 10) becomes (1, 0, 2);
                    // the zone then disappears until RestartZones, and a fire puck passes without
                    // effect.
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x - rigidbody.velocity.x*0.8f,0,rigidbody.velocity.z - rigidbody.velocity.z*0.8f);
                    PlayAudio.PlayStopZoneAudio();                                
                    m_listZones.Add(collision.gameObject);
                    collision.gameObject.active = false;
                }
            }
            
            if(collision.gameObject.tag == "ScoreZone")
            {
                PlayAudio.PlayScoreZoneAudio();
                GameObject.Find("Match"+MatchID).GetComponent<Match>().ScoreZone();
                m_listZones.Add(collision.gameObject);
                // SetActiveRecursively also hides the zone's children; the particle spawns where
                // the zone was.
                collision.gameObject.SetActiveRecursively(false);
                Instantiate(particle, collision.transform.position, Quaternion.identity);
                if(PlayerPrefs.GetInt("ScoreMaster", 0) < 15)
                {
                    PlayerPrefs.SetInt("ScoreMaster", PlayerPrefs.GetInt("ScoreMaster", 0) + 1);
                }
                else
                {

                }
            }
        }
    }
    
    public void OnTriggerStay(Collider collision) 
    {   
        if(!m_bGameOver)
        { 
            if(collision.gameObject.tag == "StickyZone")
            {
                if(!m_bFirePuck)
                {
                    // Sticky zones keep 95% of horizontal speed per physics step: 10 becomes 9.5,
                    // then 9.025, and y is zeroed.
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x-rigidbody.velocity.x*0.05f,0,rigidbody.velocity.z-rigidbody.velocity.z*0.05f);
                }
            }
            
            if(rigidbody.velocity.magnitude == 0)
            { 
                // A FireZone counts only when the puck rests inside it, and it turns every
                // gathered collider into a trigger for the next shot; with no shots left the fire
                // audio is stopped instead of played, but the fire state is still set.
                if(collision.gameObject.tag == "FireZone")
                {                            
                    if(m_iNumberofShots <= 0)
                    {
                        GameObject.Find("FirePuckAudio").audio.Stop();   
                    }
                    else
                    {
                        PlayAudio.PlayFireZoneAudio();
                    }
                    
                    m_bFirePuck = true;
                    m_bFirePuckControl = true;
                    Puck.PlayAnim("FirePuck");
                    Vector3 v3 = Puck.transform.position;
                    // The flame is scaled to 2.5 and placed +0.7 in z, +5 in y and -0.1 in x from
                    // the puck.
                    v3.z += 0.7f;
                    v3.y += 5;
                    v3.x += -0.1f;
                    FireEffect.transform.localScale = new Vector3(2.5f, 2.5f, 0f);
                    FireEffect.transform.position = v3;
                    FireEffect.PlayAnim(0);
                    
                    m_listZones.Add(collision.gameObject);
                    collision.gameObject.active = false;
                    
                    foreach ( GameObject gObject in m_listColliders)                    
                    {
                        gObject.collider.isTrigger = true; 
                    }
                    m_bFireCollider = true;
                }
                
                // Resting inside an EndZone ends the match.
                if(collision.gameObject.tag == "EndZone")
                {
                    FlurryAndroid.logEvent("gameOverEndZone", false);
                    PlayAudio.PlayEndZoneAudio();
                    m_bGameOver = true;
                    returnColliders();
                    TextMinusShot.Hide(true);
                    TextPlusShot.Hide(true);
                    GameObject.Find("Match"+MatchID).GetComponent<Match>().GameOver();
                }
            }
        }
    }
    
    public void OnTriggerExit(Collider collision) 
    {
        // Leaving an obstacle drops it from m_listPlayers and makes it solid again unless the puck
        // is still in fire state.
        if(collision.gameObject.tag == "Players" || collision.gameObject.tag == "Objects" || collision.gameObject.tag == "Objects1")
        {
            m_listPlayers.Remove(collision.gameObject);
            
            if(!m_bFirePuck)
                collision.collider.isTrigger = false;
        }
         
        if(collision.gameObject.tag == "StickyZone")
        {
            if(!m_bFirePuck)
            {
            }
        }
        
        if(collision.gameObject.tag == "MiddleLegs")
        {
            Dictionary<string,string> Achievment = new Dictionary<string, string>();
        }
    }
        
    /// <summary>
    /// Reactivates, with children, every zone and player object deactivated on contact; the list is
    /// kept, so later calls reactivate the same objects.
    /// </summary>
    public void RestartZones()
    {
        foreach(GameObject gObject in m_listZones)
        {
            gObject.SetActiveRecursively(true);
        }
    }
    
    /// <summary>
    /// May be zero or negative after enemy hits.
    /// </summary>
    public int getNumberofShots()
    {
        return m_iNumberofShots;
    }
    
    /// <summary>
    /// Makes every gathered collider solid without clearing m_bFireCollider; used on goal, hole and
    /// end-zone endings.
    /// </summary>
    public void returnColliders()
    {
        foreach(GameObject gObject in m_listColliders)
        {
            gObject.collider.isTrigger = false;             
        }
    }
    
    /// <summary>
    /// Runs as a coroutine on this component: 0.25 s after a hit it parks Spark at vecSparkPosition
    /// and hides it, then 0.75 s later hides both shot texts.
    /// </summary>
    public IEnumerator waitAnim()
    {
        yield return new WaitForSeconds(0.25f);
        Spark.transform.position = vecSparkPosition;
        Spark.Hide(true);
        yield return new WaitForSeconds(0.75f);
        TextMinusShot.Hide(true);
        TextPlusShot.Hide(true);
    } 
}
