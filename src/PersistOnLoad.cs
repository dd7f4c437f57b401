using UnityEngine;

public class PersistOnLoad : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Keeps this object alive across later scene loads, including level reloads.
		DontDestroyOnLoad(gameObject);
	}
}
