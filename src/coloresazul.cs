/*
 * First pickup of the colour sequence: a Player touch always saves "azul" and removes the pickup.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class coloresazul : MonoBehaviour
{
	public coloresazul() 
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("azul",1);
			Destroy(gameObject);
		}
	}
}
