/*
 * Cycles the goalkeeper through four poses, switching about once a second. Each pose activates
 * exactly one of the four bat objects and plays the matching sprite animation. Init restarts the
 * cycle at the low-left pose, and Update advances it from accumulated frame time.
 */
using UnityEngine;

public class GoalKeeper : MonoBehaviour {
    private float m_fTime;

    private float m_fBatControl;
    /// <summary>
    /// Index of the next pose ShowBat will show, 0 to 3, wrapping after 3.
    /// </summary>
    private int m_iControlBat;


    public GameObject LowBatLeft;
    public GameObject LowBatRight;
    public GameObject HighBatLeft;
    public GameObject HighBatRight;
    
    public PackedSprite GKSprite;


    public void Init() {
        m_fTime = 0;
        GKSprite.PlayAnim(0);

        m_fBatControl = 0;
        m_iControlBat = 0;
        ShowBat();
    }

	void Update () {

        m_fTime += Time.deltaTime;

        // Counts from the time of the last switch, so a frame landing at 1.02 s restarts the count
        // from there and the leftover is dropped.
        if (m_fTime - m_fBatControl > 1)
        {
            ShowBat();
            m_fBatControl = m_fTime;
        }
	}

    public void ShowBat()
    {
        // Order is low left, high left, low right, high right, then back to low left.
        switch (m_iControlBat)
        {
            case 0: 
                LowBatLeft.active = true;
                HighBatLeft.active = false;    
                LowBatRight.active = false;
                HighBatRight.active = false;
                GKSprite.PlayAnim(0);
                m_iControlBat = 1;
                break;
            case 1:
                LowBatLeft.active = false;
                HighBatLeft.active = true;
                LowBatRight.active = false;
                HighBatRight.active = false;
                GKSprite.PlayAnim(1);
                m_iControlBat = 2;
                break;
            case 2:
                LowBatLeft.active = false;
                HighBatLeft.active = false;
                LowBatRight.active = true;
                HighBatRight.active = false;
                GKSprite.PlayAnim(2);
                m_iControlBat = 3;
                break;
            case 3:
                LowBatLeft.active = false;
                HighBatLeft.active = false;
                LowBatRight.active = false;
                HighBatRight.active = true;
                GKSprite.PlayAnim(3);
                m_iControlBat = 0;
                break;

        }

     }
}
