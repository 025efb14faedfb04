/*
 * NextScene loads the "Use" scene; Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LogoSydarix : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void NextScene()
	{
		Application.LoadLevel("Use");
	}
}
