/*
 * Menu button that stays only once the PlayerPrefs key named by dato exists: it destroys itself on
 * any frame the key is missing, and otherwise a click loads niveles.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ProgressGate : MonoBehaviour
{
	public string niveles;
	public string dato;
	
	public ProgressGate() 
	{
		niveles = "MainMenu";
		dato = "dato";
	}
	public virtual void Update ()
	{
		
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
		RaycastHit hit = new RaycastHit();
		// vidas saves a key with the same default name when the player touches a "dato" trigger,
		// and PlayerPrefs keep it between sessions.
		if (!PlayerPrefs.HasKey(dato))
		Destroy(gameObject);
		if (collider.Raycast (ray, out hit, 100) && Input.GetButtonDown ("Fire1") && PlayerPrefs.HasKey(dato)) 
		{
			Application.LoadLevel(niveles);
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
}
