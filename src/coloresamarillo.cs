/*
 * Last pickup of the colour sequence: a Player touch saves "amarillo" only if "rojo" is already
 * saved, and the pickup is destroyed either way.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class coloresamarillo : MonoBehaviour
{
	public coloresamarillo() 
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if (PlayerPrefs.HasKey("rojo"))
			{
				PlayerPrefs.SetInt("amarillo",1);		
			}	
			
			Destroy(gameObject);
		}
	}
}
