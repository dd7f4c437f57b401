/*
 * Any entry into this trigger shows the jetpack and hides Normal, but a "jetpack"-tagged object
 * reverses that again within the same call.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class prueba1 : MonoBehaviour
{
	public GameObject jetpack;
	public GameObject Normal;
	
	public prueba1()
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
			jetpack.SetActive(true);
			Normal.SetActive(false);
		
		if (other.gameObject.tag == "jetpack")
		{
			jetpack.SetActive(false);
			Normal.SetActive(true);
		}
	}
}
