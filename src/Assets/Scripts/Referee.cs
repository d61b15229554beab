/*
 * Moves the referee object back and forth along the Path waypoints at a constant Speed, using an
 * iTween loop that reverses at each end. The other methods stop, pause or resume every iTween
 * running on this object, not only the path tween.
 */
using UnityEngine;

public class Referee : MonoBehaviour {
    // Variaveis e Trajetoria
    public Transform[] Path;
    public int Direction;
    public float Speed = 2;
    
    public void StartReferee()
    {
        iTween.MoveTo(gameObject,
        iTween.Hash("path", Path,          // Caminho 
                    "speed", Speed,      // Velocidade                                                                                                                                                                                                                                                
                    "movetopath", false,
                    "easetype", iTween.EaseType.linear,
        "looptype", iTween.LoopType.pingPong
        ));
    }
    
    public void StopReferee()
    {
        iTween.Stop(gameObject);
    }
    
    public void PauseReferee()
    {
        iTween.Pause(gameObject);
    }
    
    public void ResumeReferee()
    {
        iTween.Resume(gameObject);
    }
}
