/*
 * Third pickup: a Player touch saves "rojo" only when "verde" exists, and the pickup is destroyed
 * even if the order was wrong.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class coloresrojo : MonoBehaviour
{
	public coloresrojo() 
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if(PlayerPrefs.HasKey("verde"))
				PlayerPrefs.SetInt("rojo",1);	
			
			Destroy(gameObject);
		}
	}
}
