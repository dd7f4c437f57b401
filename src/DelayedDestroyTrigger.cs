/*
 * When detonador enters this trigger, plays clip on objeto with a one-shot sound and destroys this
 * trigger's own object after segundos seconds.
 */
using UnityEngine;

public class DelayedDestroyTrigger : MonoBehaviour {
	
	public GameObject objeto;
	public GameObject detonador;
	
	public AnimationClip clip;
	
	public AudioClip sonido;
	
	public int segundos;
	
	// Use this for initialization
	void Start () {
		objeto.animation.AddClip(clip, clip.name);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject == detonador){
			objeto.animation.Play(clip.name);
			audio.PlayOneShot(sonido);
			Destroy(this.gameObject, segundos);
		}
	
	}

}
