/*
 * Clicking this object hides the confirmation prompt objects and loads the scene named by niveles,
 * which is "MainMenu" unless it is set in the inspector.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class LevelSelectMenu : MonoBehaviour
{
	public GameObject estas;
	public GameObject YesButton;
	public GameObject NoButton;
	
	public string niveles;
	
	public LevelSelectMenu() 
	{
		niveles = "MainMenu";
	}
	
	public virtual void Update ()
	{
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
		RaycastHit hit = new RaycastHit();
		// Uses the same click test as the other buttons: a ray against this object's collider
		// only, within 100 units, on the frame Fire1 goes down.
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1")) 
		{
			estas.SetActive(false);
			YesButton.SetActive(false);
			NoButton.SetActive(false);
			Application.LoadLevel(niveles);
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
