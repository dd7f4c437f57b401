/*
 * Pushes this object's own rigidbody, not the other one, when it meets objects tagged "caja" or
 * "caja2": along z on a solid collision and upward on a trigger, with "caja2" using potencia2.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ForceZone : MonoBehaviour
{
	public float potencia;
	public float potencia2;
	
	public ForceZone() 
	{
	}
	
	public virtual void OnCollisionEnter (Collision obj)
	{
		if	(obj.gameObject.tag == "caja")
		{
			rigidbody.AddForce(new Vector3(0,0,potencia));
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if	(other.gameObject.tag == "caja")
		{
			rigidbody.AddForce(new Vector3(0,potencia,0));
		}
		if	(other.gameObject.tag == "caja2")
		{
			rigidbody.AddForce(new Vector3(0,potencia2,0));
		}
	}
}
