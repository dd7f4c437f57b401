/*
 * Opens a fixed web page in the system browser when this object is clicked with Fire1, using the
 * same own-collider ray test as the other buttons.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class donar : MonoBehaviour
{
	public donar() 
	{
	}
	
	public virtual void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit = new RaycastHit();
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			Application.OpenURL("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
