/*
 * Moves an entering collider to Teleport's position when its name exactly matches Transformado;
 * the match is by object name, not by tag.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class transformar : MonoBehaviour
{
	public Transform Teleport;
	public string Transformado;
	
	public transformar() 
	{
		Transformado = "Nombre Transformar";
	}
	
	public virtual void OnTriggerEnter (Collider obj)
	{
		if	(obj.name == Transformado)
		{
			obj.transform.position=Teleport.position;
		}
	}
}
