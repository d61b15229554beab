/*
 * On load, deactivates its object and moves it 50 units along local Z.
 */
using UnityEngine;

public class DisableControll : MonoBehaviour {
	
	void Awake () {
		active = false;
		transform.Translate(0, 0, 50);
	}
}
