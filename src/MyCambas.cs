/*
 * AgainFunc loads the "Use" scene and QuitFinc quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class MyCambas : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void AgainFunc()
	{
		Application.LoadLevel("Use");
	}

	public virtual void QuitFinc()
	{
		Application.Quit();
	}
}
