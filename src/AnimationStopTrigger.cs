/*
 * Plays clip on objeto when detonador enters this trigger, pushes objeto upward every physics step
 * while detonador stays inside, and stops the clip when it leaves.
 */
using UnityEngine;

public class AnimationStopTrigger : MonoBehaviour {
	
	public GameObject objeto;
	public GameObject detonador;
	
	public AnimationClip clip;
	
	/// <summary>
	/// Upward acceleration for objeto's rigidbody; ForceMode.Acceleration ignores the body's mass.
	/// </summary>
	public int velocidad = 10;
	
	// Use this for initialization
	void Start () {
		objeto.animation.AddClip(clip, clip.name);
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
			objeto.animation.Stop(clip.name);
	}

}
