/*
 * Registers clip on objeto's Animation at start, then plays it with a one-shot sound whenever the
 * detonador object enters this trigger.
 */
using UnityEngine;

public class AnimationSoundTrigger : MonoBehaviour {
	
	public GameObject objeto;
	public GameObject detonador;
	
	public AnimationClip clip;
	
	public AudioClip sonido;
	
	// Use this for initialization
	void Start () {
		objeto.animation.AddClip(clip, clip.name);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject == detonador){
			objeto.animation.Play(clip.name);
			audio.PlayOneShot(sonido);
		}
	
	}
}
