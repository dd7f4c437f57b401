/*
 * Deletes the four saved color keys from PlayerPrefs when an object tagged Player enters this
 * trigger.
 */
using UnityEngine;

public class ClearColorPrefs : MonoBehaviour {
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag == "Player"){
			
			PlayerPrefs.DeleteKey("azul");
			PlayerPrefs.DeleteKey("amarillo");
			PlayerPrefs.DeleteKey("rojo");
			PlayerPrefs.DeleteKey("verde");
		}
		
	}
}
