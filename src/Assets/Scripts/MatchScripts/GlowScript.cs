/*
 * Blinks a glow sprite forever. Awake schedules showGlow, which shows the sprite for 1 to 4
 * seconds before hideGlow hides it for 1 to 9; integer Random.Range excludes its upper bound.
 */
using UnityEngine;

public class GlowScript : MonoBehaviour {
    public PackedSprite Glow;
    public float GlowInterval;

    void Start()
    {
    }

    void Awake()
    {
        Invoke("showGlow", Random.Range(1, 10));
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void showGlow()
    {
        if (!Glow.IsAnimating())
            Glow.PlayAnim(0);

        Glow.Hide(false);
        Invoke("hideGlow", Random.Range(1, 5));
    }

    public void hideGlow()
    {
        Glow.Hide(true);

        Invoke("showGlow", Random.Range(1, 10));
    }
}
