/*
 * Drives the camera's Animator through the integer "Estado" states 1 to 10 and forwards sound,
 * fade, scene and hint requests to other objects. Start resets the "Punto" pref to 0, which
 * Loading later sets to 1 at stage 8 and checks before stage 9. Loading calls the ActivoN methods.
 * Activo2 and ActivaHelp2 are coroutines, so their delayed parts run only when started with
 * StartCoroutine. The MataHelperN methods destroy a hint object and clear the shared "Visible"
 * pref.
 */
using System;
using UnityEngine;

[Serializable]
public class Camara : MonoBehaviour
{
	/// <summary>
	/// Object carrying the Ascensor component; Activo3 moves it.
	/// </summary>
	public UnityEngine.GameObject Ascensor;

	/// <summary>
	/// Object carrying the SonidoAmbiente component; every sound method here goes through it.
	/// </summary>
	public UnityEngine.GameObject SonidoAmbiente;

	/// <summary>
	/// Object carrying MyCanvas, used by FadeIn and FadeOff.
	/// </summary>
	public UnityEngine.GameObject Oscuro;

	public UnityEngine.GameObject Help2;

	/// <summary>
	/// Hint objects; MataHelper1 to MataHelper9 each destroy one of them.
	/// </summary>
	public UnityEngine.GameObject Helper1;

	public UnityEngine.GameObject Helper2;

	public UnityEngine.GameObject Helper3;

	public UnityEngine.GameObject Helper4;

	public UnityEngine.GameObject Helper5;

	public UnityEngine.GameObject Helper6;

	public UnityEngine.GameObject Helper7;

	public UnityEngine.GameObject Helper8;

	public UnityEngine.GameObject Helper9;

	public UnityEngine.Animator anim;

	public virtual void Start()
	{
		// Because of this reset, each load of the scene needs stage 8 again before Loading accepts
		// stage 9.
		UnityEngine.PlayerPrefs.SetInt("Punto", 0);
		anim = GetComponent<UnityEngine.Animator>();
	}

	public virtual void Update()
	{
	}

	public virtual void Activo1()
	{
		anim.SetInteger("Estado", 1);
	}

	public virtual System.Collections.IEnumerator Activo2()
	{
		anim.SetInteger("Estado", 2);
		// The ambient audio switches to the Silent clip 1.5 seconds after state 2 begins.
		yield return new WaitForSeconds(1.5f);
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().SilentFunction();
	}

	public virtual void Activo3()
	{
		// The lift starts moving in the same frame that the camera enters state 3.
		this.Ascensor.GetComponent<Ascensor>().Mueve();
		anim.SetInteger("Estado", 3);
	}

	public virtual void Activo4()
	{
		anim.SetInteger("Estado", 4);
	}

	public virtual void SonidoWind()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().WindFunction();
	}

	public virtual void SonidoTelefonillo()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().TelefonilloF();
	}

	public virtual void SonidoAscensor()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().AscensorF();
	}

	public virtual void Activo5()
	{
		anim.SetInteger("Estado", 5);
	}

	public virtual void Activo6()
	{
		anim.SetInteger("Estado", 6);
	}

	public virtual void Activo7()
	{
		anim.SetInteger("Estado", 7);
	}

	public virtual void Activo8()
	{
		anim.SetInteger("Estado", 8);
	}

	public virtual void Activo9()
	{
		anim.SetInteger("Estado", 9);
	}

	public virtual void Activo10()
	{
		anim.SetInteger("Estado", 10);
	}

	public virtual void Tirolina()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().Tirolina();
	}

	public virtual void Paso()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().Paso();
	}

	public virtual void FadeIn()
	{
		Oscuro.GetComponent<MyCanvas>().FadeIn();
	}

	public virtual void FadeOff()
	{
		Oscuro.GetComponent<MyCanvas>().FadeOff();
	}

	public virtual void Caida()
	{
		this.SonidoAmbiente.GetComponent<SonidoAmbiente>().CaidaF();
	}

	public virtual void AgainF()
	{
		Application.LoadLevel("Again");
	}

	public virtual System.Collections.IEnumerator ActivaHelp2()
	{
		// The Help2 mesh appears 5 seconds after the coroutine starts.
		yield return new WaitForSeconds(5);
		this.Help2.GetComponent<Help2>().Activa();
	}

	public virtual void MataHelper1()
	{
		UnityEngine.Object.Destroy(Helper1);
		// Setting Visible to 0 makes every Helper in the scene re-enable its sprite on its next
		// Update.
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper2()
	{
		UnityEngine.Object.Destroy(Helper2);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper3()
	{
		UnityEngine.Object.Destroy(Helper3);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper4()
	{
		UnityEngine.Object.Destroy(Helper4);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper5()
	{
		UnityEngine.Object.Destroy(Helper5);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper6()
	{
		UnityEngine.Object.Destroy(Helper6);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper7()
	{
		UnityEngine.Object.Destroy(Helper7);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper8()
	{
		UnityEngine.Object.Destroy(Helper8);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}

	public virtual void MataHelper9()
	{
		UnityEngine.Object.Destroy(Helper9);
		UnityEngine.PlayerPrefs.SetInt("Visible", 0);
	}
}
