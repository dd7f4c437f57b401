/*
 * When detonador enters this trigger, starts the default animation on five objects at once.
 */
using UnityEngine;

public class TriggerAnimationGroup : MonoBehaviour {
	
	public GameObject objeto;
	public GameObject objeto1;
	public GameObject objeto2;
	public GameObject objeto3;
	public GameObject objeto4;
	
	public GameObject detonador;
		
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject == detonador){
			objeto.animation.Play();
			objeto1.animation.Play();
			objeto2.animation.Play();
			objeto3.animation.Play();
			objeto4.animation.Play();
		}
		// Runs outside the check, so the first collider of any kind removes this trigger.
		Destroy(this.gameObject);
	}

}
