/*
 * Caches its Animator on Start; Mueve sets the "Mueve" bool and plays the attached AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class Ascensor : MonoBehaviour
{
	public UnityEngine.Animator anim;

	public virtual void Start()
	{
		anim = GetComponent<UnityEngine.Animator>();
	}

	public virtual void Update()
	{
	}

	public virtual void Mueve()
	{
		anim.SetBool("Mueve", true);
		GetComponent<UnityEngine.AudioSource>().Play();
	}
}
