/*
 * Shows objeto while any collider stays in this trigger and hides it on exit.
 */
using UnityEngine;

public class ActivateWhileInside : MonoBehaviour {
	
	public GameObject objeto;
	
	void OnTriggerStay(Collider other){
		
		objeto.SetActive(true);
		
	}
	
	void OnTriggerExit(Collider other){
		
		objeto.SetActive(false);
		
	}
	
}
