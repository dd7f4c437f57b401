/*
 * Plays clip on objeto when detonador enters this trigger, pushes objeto upward every physics step
 * while detonador stays inside, and switches to clip2 when it leaves.
 */
using UnityEngine;

public class ForceAnimationTrigger : MonoBehaviour {
	
	public GameObject objeto;
	public GameObject detonador;
	
	public AnimationClip clip;
	public AnimationClip clip2;
	
	public int velocidad = 10;
	
	// Use this for initialization
	void Start () {
		// Both clips are added under their own names because Play later looks them up by
		// clip.name.
		objeto.animation.AddClip(clip, clip.name);
		objeto.animation.AddClip(clip2, clip2.name);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject == detonador)
			objeto.animation.Play(clip.name);
	}
	
	void OnTriggerStay (Collider other){
		if(other.gameObject == detonador)
			objeto.rigidbody.AddForce(0, velocidad, 0, ForceMode.Acceleration);
	}
	void OnTriggerExit (Collider other) {
		if(other.gameObject == detonador)
			objeto.animation.Play(clip2.name);
	}

}
