/*
 * Switches between the jetpack and Normal objects when something leaves this trigger: a
 * "jetpack"-tagged object leaving shows Normal, a Player leaving shows the jetpack, and Awake
 * starts with Normal shown.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class prueba : MonoBehaviour
{
	public GameObject jetpack;
	public GameObject Normal;
	
	public prueba() 
	{
	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "jetpack")
		{
			jetpack.SetActive(false);
			Normal.SetActive(true);
		}
		if	(other.gameObject.tag == "Player")
		{
			jetpack.SetActive(true);
			Normal.SetActive(false);
		}
	}
	
	public virtual void Awake()
	{
		jetpack.SetActive(false);
		Normal.SetActive(true);
	}
}
