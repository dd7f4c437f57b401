/*
 * Quits the application when this object is clicked with Fire1; the mouse ray is tested only
 * against this object's collider within 100 units.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class QuitButton : MonoBehaviour
{
	public QuitButton() 
	{
	}
	
	public virtual void Update ()
	{
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
		RaycastHit hit = new RaycastHit();
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			Application.Quit();
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
