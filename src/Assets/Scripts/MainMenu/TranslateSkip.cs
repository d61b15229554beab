/*
 * Labels this object's SpriteText in the stored language, English when unset. Any language other
 * than English or Portuguese leaves the text unchanged. Init is public and rereads the preference.
 */
using UnityEngine;

public class TranslateSkip : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Init();
	}

	public void Init () {
        //No começo do jogo apenas
	    if (PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
            GetComponent<SpriteText>().Text = "Next";
        else if (PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.PORTUGUESE)
            GetComponent<SpriteText>().Text = "Proximo";
	}
}
