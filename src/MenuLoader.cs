using UnityEngine;

public class MenuLoader : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Loads the scene named "Menu" as soon as this starts.
		Application.LoadLevel("Menu");
	}
}
