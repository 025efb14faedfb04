/*
 * Marker whose Animator Detector1 raises and lowers through Entra and Sale. LoadingActivado
 * advances the camera to the stage given by NumeroLoading. Once a stage fires, Activado freezes
 * the "Activo" animation state, and stages 1 to 9 also destroy the parent object.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
	public UnityEngine.GameObject Cam;

	/// <summary>
	/// Stage number from 1 to 10; any other value makes LoadingActivado do nothing.
	/// </summary>
	public int NumeroLoading;

	public UnityEngine.Animator anim;

	/// <summary>
	/// Set once a stage has fired; after that, Entra and Sale no longer change the animation.
	/// </summary>
	private bool Activado;

	public virtual void Start()
	{
		anim = GetComponent<UnityEngine.Animator>();
	}

	public virtual void Update()
	{
	}

	public virtual void Entra()
	{
		if (!Activado) anim.SetBool("Activo", true);
	}

	public virtual void Sale()
	{
		if (!Activado) anim.SetBool("Activo", false);
	}

	public virtual void LoadingActivado()
	{
		// Activado is set only inside a matching branch, so an unmatched number leaves Entra and
		// Sale working.
		if (NumeroLoading == 1) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo1();
			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 2) {
			Activado = true;
			// Started on the Camara component, so the 1.5-second wait runs there instead of on
			// this object, whose parent is destroyed next.
			Cam.GetComponent<Camara>().StartCoroutine(Cam.GetComponent<Camara>().Activo2());

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 3) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo3();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 4) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo4();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 5) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo5();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 6) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo6();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 7) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo7();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		if (NumeroLoading == 8) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo8();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
			// Stage 8 sets "Punto" to 1, which stage 9 requires.
			UnityEngine.PlayerPrefs.SetInt("Punto", 1);
		}

		// Example: if stage 9 fires while Punto is still 0 from Camara.Start, nothing happens and
		// the marker stays usable.
		if (NumeroLoading == 9 && UnityEngine.PlayerPrefs.GetInt("Punto") == 1) {
			Activado = true;
			Cam.GetComponent<Camara>().Activo9();

			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}

		// Unlike the other stages, stage 10 keeps its parent object.
		if (NumeroLoading == 10) {
			Activado = true;

			Cam.GetComponent<Camara>().Activo10();
		}
	}
}
