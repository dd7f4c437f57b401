/*
 * Shows the shared life count from vidas.Vidas in this object's GUIText every frame.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class vidamostrar : MonoBehaviour
{
	public vidamostrar() 
	{
	}
	
	public virtual void Update ()
	{
		guiText.text = "Vidas:" + vidas.Vidas;
	}
}
