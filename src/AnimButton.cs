using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class AnimButton : MonoBehaviour
{
	public AnimationClip clip;
	public GameObject testObject;
	public GameObject objeto;
	public bool active;
	
	public AnimButton() 
	{
	}
	
	public virtual void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit = new RaycastHit();
		// The clip must already be in objeto's animation component, or Play finds nothing.
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			objeto.animation.Play(clip.name);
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
