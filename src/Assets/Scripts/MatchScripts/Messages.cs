/*
 * Sets the match message text. The goal text pulses through a looping 0.6 s iTween scale to 2.5,
 * named Goal so StopGoal can end it; the lose text does not animate.
 */
using UnityEngine;

public class Messages : MonoBehaviour
{
   public SpriteText MessageInfo;

   public void GoalMessage()
   {
       MessageInfo.transform.localScale = new Vector3(1, 1, 1);
       MessageInfo.Text = "goal!";
       iTween.ScaleTo(MessageInfo.gameObject,
                        iTween.Hash("name", "Goal", "x", 2.5f, "y", 2.5f,
                                                        "time", 0.6f, "looptype", iTween.LoopType.loop));
    }

    public void LoseMessage()
    {
        MessageInfo.transform.localScale = new Vector3(1, 1, 1);
        MessageInfo.Text = "game over!";
    }

    public void StopGoal()
    {
        iTween.StopByName("Goal");
    }

}
