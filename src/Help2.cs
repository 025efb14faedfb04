/*
 * Activa turns on this object's MeshRenderer; Camara.ActivaHelp2 calls it after five seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Help2 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Activa()
	{
		GetComponent<UnityEngine.MeshRenderer>().enabled = true;
	}
}
