/*
 * Plays sonido once through this object's AudioSource each time the object is clicked with Fire1;
 * PlayOneShot lets repeated clicks overlap instead of restarting the sound.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class SoundButton : MonoBehaviour
{
	public AudioClip sonido;
	
	public SoundButton() 
	{
	}
	
	public virtual void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit = new RaycastHit();
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			audio.PlayOneShot(sonido);
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
