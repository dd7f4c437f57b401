/*
 * Chases the Jugador transform when nothing stands between them: within LineaBusqueda but no
 * nearer than LineaAtaque, the enemy turns toward the target and walks forward. When it collides
 * with a Player-tagged object, the enemy destroys itself.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class enemigo : MonoBehaviour
{
	public Transform Jugador;
	public int LineaBusqueda;
	public int LineaAtaque;
	public int GirarEnemigo;
	public int CaminarEnemigo;
	public int LineaHerir;
	private int ReloadTime;
	
	public enemigo() 
	{
		LineaBusqueda = 7;
		LineaAtaque = 2;
		GirarEnemigo = 6;
		CaminarEnemigo = 5;
		LineaHerir = 4;
		ReloadTime = - 1;
	}
	
	public virtual void OnCollisionEnter (Collision obj)
	{
		if	(obj.gameObject.tag == "Player")
		{
			Destroy(gameObject);	
		}
	}	
	
	public virtual void Start ()
	{
		ReloadTime = (int) (Time.time + 1);
	}
	
	public virtual void Update ()
	{
		Debug.DrawLine(transform.position, Jugador.position, Color.green);
		Debug.DrawRay(transform.position, (transform.forward * LineaBusqueda), Color.blue);
		float distancejugador = Vector3.Distance(transform.position, Jugador.position);
		
		RaycastHit objRay = new RaycastHit();
		// Linecast reports the first collider between the two points, so the chase runs only if
		// that collider's object is named exactly "Player"; a wall in between blocks it.
		if(Physics.Linecast(transform.position,Jugador.position, out objRay))
		{
			
			if (objRay.collider.gameObject.name == "Player")
			{
				Debug.DrawLine(transform.position, Jugador.position, Color.green);
				
				// With the default values, a target 5 units away falls within 2 to 7, so the enemy
				// turns and walks at 5 units per second; at 1.5 units it stops.
				if(distancejugador <= LineaBusqueda && distancejugador >= LineaAtaque)
				{
					Quaternion rotacion = Quaternion.LookRotation(Jugador.position - transform.position, Vector3.up);
					// Each frame Slerp covers deltaTime times 6 of the remaining angle, about 0.1
					// at 60 frames per second, so the enemy turns smoothly instead of snapping.
					transform.rotation = Quaternion.Slerp(transform.rotation, rotacion, Time.deltaTime * GirarEnemigo);
					transform.Translate(Vector3.forward * CaminarEnemigo * Time.deltaTime);
					
				}
				
				if(distancejugador <= LineaHerir && Time.time > ReloadTime)
				{
					// The cast truncates: at Time.time 2.7 this stores 3, so the next window opens
					// after 0.3 seconds instead of a full second.
					ReloadTime = (int) (Time.time + 1);	
				}
			}
								
			
		}
		else
		{
			Debug.DrawLine(transform.position, Jugador.position, Color.red);
		}
	}
}
