/*
 * Loads the scene named by niveles, "MainMenu" by default, when this object is clicked with Fire1;
 * the click must land on this object's own collider within 100 units.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class MainMenuButton : MonoBehaviour
{
	public string niveles;
	
	public MainMenuButton() 
	{
		niveles = "MainMenu";
	}
	
	public virtual void Update ()
	{
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
		RaycastHit hit = new RaycastHit();
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			Application.LoadLevel(niveles);
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
