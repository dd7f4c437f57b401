/*
 * Registers clip on objeto at start and plays it whenever an object whose tag equals detonador
 * enters this trigger.
 */
using UnityEngine;

public class TagTriggeredAnimation : MonoBehaviour {
	
	public GameObject objeto;
	public string detonador = "TAG";
	
	public AnimationClip clip;
	
	// Use this for initialization
	void Start () {
		objeto.animation.AddClip(clip, clip.name);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag == detonador)
			objeto.animation.Play(clip.name);
		
	}
}
