/*
 * Checks every frame for "amarillo"; once it finds the key, it clears all four colour keys, stops
 * this object's animation, plays objeto's animation and saves "dato24".
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class coloreslava : MonoBehaviour
{
	public GameObject objeto;
	
	public coloreslava() 
	{
	}
	
	public virtual void Update ()
	{
		if (PlayerPrefs.HasKey("amarillo"))
		{
			// Deleting "amarillo" here means the block runs for only one frame for each completed
			// sequence.
			PlayerPrefs.DeleteKey("azul");
			PlayerPrefs.DeleteKey("amarillo");
			PlayerPrefs.DeleteKey("rojo");
			PlayerPrefs.DeleteKey("verde");
			animation.Stop();
			objeto.animation.Play();
			
			PlayerPrefs.SetInt("dato24",24);
		}
	}
}
