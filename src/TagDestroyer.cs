/*
 * Whenever any collider enters this trigger, destroys one object that carries the tag named by
 * Tagdestruir.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class TagDestroyer : MonoBehaviour
{
	public string Tagdestruir;	
	
	public TagDestroyer() 
	{
		Tagdestruir = "tag";
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		Destroy (GameObject.FindWithTag(Tagdestruir));
	}
}
