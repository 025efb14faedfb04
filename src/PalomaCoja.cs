/*
 * While the Camara object is within 23 units, this sets the Animator's "Vuela" bool every frame.
 * VuelaF starts the flight, replaces the looping sound with a one-shot and destroys the object
 * after 10 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PalomaCoja : MonoBehaviour
{
	public UnityEngine.Animator anim;

	public bool Vuela;

	public UnityEngine.AudioClip SonidoVuela;

	public UnityEngine.GameObject Camara;

	public virtual void Start()
	{
		anim = GetComponent<UnityEngine.Animator>();
	}

	public virtual void Update()
	{
		if (Vuela) {
			UnityEngine.Vector3 posicion = transform.position;
			// Flight moves the object 30 units per second on z and 20 up on y, whatever the frame
			// rate. For example, at 0.02 s per frame it moves +0.6 z and +0.4 y.
			posicion.z += UnityEngine.Time.deltaTime * 30;
			posicion.y += UnityEngine.Time.deltaTime * 20;
			transform.position = posicion;
		}

		if (UnityEngine.Vector3.Distance(this.Camara.transform.position, transform.position) < 23) anim.SetBool("Vuela", true);
	}

	public virtual void VuelaF()
	{
		Vuela = true;
		GetComponent<UnityEngine.AudioSource>().Stop();
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(SonidoVuela, 1);
		UnityEngine.Object.Destroy(gameObject, 10);
	}
}
