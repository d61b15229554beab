/*
 * Flashes a LensFlare at random times. After 2 to 10 seconds Shine starts a fade; Update eases
 * brightness up to 1, then back down to 0, then schedules the next Shine.
 */
using UnityEngine;

public class FlareScript : MonoBehaviour
{
    private bool on;
    private bool off;
    private LensFlare flare;

	void Start () {
        flare = GetComponent<LensFlare>();
        flare.brightness = 0f;
        Invoke("Shine", Random.Range(2f, 10f));
	}

	void Update () {
        if(on)
        {
            Debug.Log("flare on");
            // Each frame closes 10% of the remaining gap, so from 0 it reads 0.1, then 0.19; the
            // pace follows the frame rate.
            flare.brightness = Mathf.Lerp(flare.brightness, 1f, 0.1f);
            if(flare.brightness >= 0.999f)
            {
                Debug.Log("flare on123");
                on = false;
                off = true;
            }
        }

        if(off)
        {
            Debug.Log("flare off");
            flare.brightness = Mathf.Lerp(flare.brightness, 0f, 0.1f);
            if (flare.brightness <= 0.001f)
            {
                Debug.Log("flare off123");
                off = false;
                Invoke("Shine", Random.Range(2f, 10f));
            }
        }
	}

    public void Shine()
    {
        Debug.Log("Chamou shine");
        on = true;
    }
}
