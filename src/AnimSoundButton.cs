using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class AnimSoundButton : MonoBehaviour
{
	public AnimationClip clip;
	public GameObject testObject;
	public GameObject objeto;
	public bool active;
	public AudioClip sonido;
	
	public AnimSoundButton() 
	{
	}
	
	public virtual void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit = new RaycastHit();
		// Plays the clip on another object and a sound from this object's AudioSource.
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			objeto.animation.Play(clip.name);
			audio.PlayOneShot(sonido);
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
	
	/// <summary>
	/// Runs when the object is loaded: the button starts hidden until something shows it.
	/// </summary>
	public virtual void Awake ()
	{
		gameObject.SetActive(false);
	}
}
