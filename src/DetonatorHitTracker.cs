/*
 * Counts hits from the detonador object entering this trigger, plays clip on objeto for each hit,
 * and loads the endgame scene once the count goes below zero.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class DetonatorHitTracker : MonoBehaviour
{
	public GameObject objeto;
	public GameObject detonador;
	public AnimationClip clip;
	public int VidasEnemigo;
	public string endgame;
	
	public DetonatorHitTracker() 
	{
		VidasEnemigo = 6;
		endgame = "EndGame";
	}
	
	public virtual void Start ()
	{
		// Registers clip under its own name so that Play(clip.name) can find it.
		objeto.animation.AddClip(clip,clip.name);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject==detonador)
		{
			VidasEnemigo = VidasEnemigo - 1;
			objeto.animation.Play(clip.name);
			// Starting from 6, the seventh hit takes the count to -1 and loads the scene.
			if (VidasEnemigo < 0)
			{
				Application.LoadLevel(endgame);
			}
		}
	}
}
