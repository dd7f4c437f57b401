/*
 * Handles what the player touches: "nivel" and "bonus" triggers load scenes, "lava" costs a life
 * and reloads, "dato" saves a PlayerPrefs flag, and going below zero lives sends the player to
 * "menu".
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class vidas : MonoBehaviour
{
	public string nivel;
	public string lava;
	public string dato;
	public string bonus;
	/// <summary>
	/// Being static, the count survives LoadLevel calls and is shared with vidamostrar.
	/// </summary>
	public static int Vidas = 3;
	
	public vidas() 
	{
		nivel = "nivel";
		lava = "nivel";
		dato = "dato";
		bonus = "nivel";
	}
	
	
	public virtual void OnCollisionEnter (Collision obj)
	{
		if	(obj.gameObject.tag == "lava")			
		{
			Vidas = Vidas - 1;
			Application.LoadLevel(lava);
		}
		
		// Starting at 3, the fourth lava touch gives -1; this loads "menu" and adds 4, which
		// restores 3 lives.
		if ( Vidas < 0 ) 
		{
			  Application.LoadLevel("menu");
			  Vidas += 4;
		}		
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if	(other.gameObject.tag == "nivel")			
		{
			Application.LoadLevel(nivel);
		}
		if	(other.gameObject.tag == "bonus")			
		{
			Application.LoadLevel(bonus);
		}
		if	(other.gameObject.tag == "lava")			
		{
			Vidas = Vidas - 1;
			Application.LoadLevel(lava);
		}
		if	(other.gameObject.tag == "dato")			
		{
			PlayerPrefs.SetInt (dato, 1);
		}
		
		if ( Vidas < 0 ) 
		{
			  Application.LoadLevel("menu");
			  Vidas += 4;
		}
	}
}
