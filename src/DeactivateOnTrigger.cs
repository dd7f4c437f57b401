/*
 * Deactivates objeto as soon as any collider enters this trigger.
 */
using UnityEngine;

public class DeactivateOnTrigger : MonoBehaviour {

	public GameObject objeto;
		
	void OnTriggerEnter(Collider other){
		
		objeto.SetActive(false);
	
	}

}
