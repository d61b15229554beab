using UnityEngine;

/// <summary>
/// Spins the object one full turn around Z forever. Linear easing keeps the speed even where each
/// loop restarts.
/// </summary>
public class AnimateTrophyGlow : MonoBehaviour {
    private Vector3 m_vec3Rotation;

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {}

    public void PlayAnimation()
    {
        m_vec3Rotation = new Vector3(0, 0, 360);
        iTween.RotateAdd(gameObject, iTween.Hash("amount", m_vec3Rotation, "speed", 5f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
    }
}
