/*
 * When a "Player"-tagged object enters this trigger, rolls camara by grados degrees about its z
 * axis, then destroys the trigger so it fires once.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class CameraRotator : MonoBehaviour
{
	public GameObject camara;
	public int grados;
	
	public CameraRotator() 
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			camara.transform.eulerAngles = camara.transform.eulerAngles + new Vector3(0,0,grados);	
			Destroy(gameObject);
		}
	}
}
