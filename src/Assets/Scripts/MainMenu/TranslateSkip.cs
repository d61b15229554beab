using UnityEngine;

public class TranslateSkip : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Init();
	}

	public void Init () {
        //No começo do jogo apenas
	    if (PlayerPrefs.GetInt("Language", 0) == 0)
            GetComponent<SpriteText>().Text = "Next";
        else if (PlayerPrefs.GetInt("Language", 0) == 1)
            GetComponent<SpriteText>().Text = "Proximo";
	}
}
