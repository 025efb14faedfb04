/*
 * Caches its Animator on Start. FadeIn and FadeOff, called through Camara, set the Animator bool
 * "Visible", which is separate from the pref of the same name.
 */
using System;
using UnityEngine;

[Serializable]
public class MyCanvas : MonoBehaviour
{
	public UnityEngine.Animator anim;

	public virtual void Start()
	{
		anim = GetComponent<UnityEngine.Animator>();
	}

	public virtual void Update()
	{
	}

	public virtual void FadeIn()
	{
		anim.SetBool("Visible", true);
	}

	public virtual void FadeOff()
	{
		anim.SetBool("Visible", false);
	}
}
