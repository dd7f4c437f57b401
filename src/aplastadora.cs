/*
 * Once seconds counts down to zero, any collider entering plays objeto's aplastadora animation.
 */
using UnityEngine;

public class aplastadora : MonoBehaviour {
	
	public GameObject objeto;
	bool armed;
	public float seconds = 5;
	
	void Update () {
		if (seconds > 0) 
			seconds -= Time.deltaTime;
		if (seconds <= 0)
			armed=true;
		}
		
	void  OnTriggerEnter (){
		if (armed)
			objeto.animation.Play("aplastadora");
	}
	}
