/*
 * Second pickup: a Player touch saves "verde" only when "azul" exists, and the pickup is removed
 * regardless.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class coloresverde : MonoBehaviour
{
	public coloresverde() 
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if(PlayerPrefs.HasKey("azul"))
			{
				PlayerPrefs.SetInt("verde",1);		
			}
				
			Destroy(gameObject);
		}
	}
}
