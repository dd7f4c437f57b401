/*
 * Plays sounds through this object's AudioSource: quemado when it touches anything tagged "lava",
 * by collision or by trigger, and nextlevel when it enters a "nivel" trigger.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class LavaSoundTrigger : MonoBehaviour
{
	public AudioClip quemado;
	public AudioClip nextlevel;
	
	public LavaSoundTrigger() 
	{
	}
	
	public virtual void OnCollisionEnter (Collision obj)
	{
		if	(obj.gameObject.tag == "lava")			
		{
			audio.PlayOneShot(quemado);
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if	(other.gameObject.tag == "nivel")
		{
			audio.PlayOneShot(nextlevel);
		}
		
		if	(other.gameObject.tag == "lava")
		{
			audio.PlayOneShot(quemado);
		}
	}
}
