/*
 * Clicking this object reveals a confirmation prompt, made of estas and the yes and no buttons,
 * and plays objanim's default animation; Awake keeps the prompt hidden until then.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ConfirmPromptTrigger : MonoBehaviour
{
	public GameObject estas;
	public GameObject YesButton;
	public GameObject NoButton;
	public GameObject objanim;
	
	public ConfirmPromptTrigger() 
	{
	}
	
	public virtual void Update ()
	{
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
		RaycastHit hit = new RaycastHit();
		// The mouse ray is tested only against this object's own collider, up to 100 units, and
		// Fire1 must be pressed this very frame, so holding the button does nothing.
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			Debug.Log("bien");
			estas.SetActive(true);
			YesButton.SetActive(true);
			NoButton.SetActive(true);
			objanim.animation.Play();
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
	
	/// <summary>
	/// Runs when the object is loaded: the prompt starts hidden until this is clicked.
	/// </summary>
	public virtual void Awake ()
	{
		estas.SetActive(false);
		YesButton.SetActive(false);
		NoButton.SetActive(false);
	}
}
