/*
 * Moves this rigidbody at a constant speed on every physics step, 3 units per second along x by
 * default.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class locicoche : MonoBehaviour
{
	public Vector3 speed;
	public locicoche() 
	{
		speed = new Vector3(3,0,0);
	}
	
	public virtual void FixedUpdate ()
	{
		rigidbody.MovePosition(rigidbody.position + speed * Time.deltaTime);		
	}
}
