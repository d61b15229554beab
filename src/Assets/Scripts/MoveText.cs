/*
 * Shows the tutorial text, starts a looping ping-pong pulse of its scale toward 0.9 after one
 * second and hides the text after four; Stop ends the pulse by its tween name, which
 * VanishTutorial does not call.
 */
using UnityEngine;

public class MoveText : MonoBehaviour {
    public SpriteText TutorialText;
    
    public void Init()
    {        
        TutorialText.active = true;
        Invoke("AnimText", 1);
        Invoke("VanishTutorial", 4);
    }
    
    public void AnimText()
    {
        iTween.ScaleTo(TutorialText.gameObject, 
                        iTween.Hash(
                        "name", "tutorial",
                        "x", 0.9f, // Direcao X
                        "y", 0.9f, // Direcao Y
                        "time", 0.4f,            // Tempo
                        "looptype", iTween.LoopType.pingPong
                        ));
    }
    
    public void VanishTutorial()
    {
        TutorialText.active = false;
    }
    
    public void Stop()
    {
        iTween.StopByName("tutorial");
    }
}
