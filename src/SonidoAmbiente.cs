/*
 * Holds the clips for one AudioSource. SilentFunction and WindFunction replace the main clip,
 * stopping playback first so the new clip starts from its beginning. The other methods play a
 * one-shot on top of whatever is playing and leave the main clip as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class SonidoAmbiente : MonoBehaviour
{
	public UnityEngine.AudioClip Silent;

	public UnityEngine.AudioClip Wind;

	public UnityEngine.AudioClip Tirolin;

	public UnityEngine.AudioClip Telefonillo;

	public UnityEngine.AudioClip Ascensor;

	public UnityEngine.AudioClip Caida;

	public UnityEngine.AudioClip PasoSound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void SilentFunction()
	{
		// Stopping before the clip is swapped ends the old clip at once, and Play then starts the
		// new clip from zero.
		GetComponent<UnityEngine.AudioSource>().Stop();
		GetComponent<UnityEngine.AudioSource>().clip = Silent;
		GetComponent<UnityEngine.AudioSource>().Play();
	}

	public virtual void WindFunction()
	{
		GetComponent<UnityEngine.AudioSource>().Stop();
		GetComponent<UnityEngine.AudioSource>().clip = Wind;
		GetComponent<UnityEngine.AudioSource>().Play();
	}

	public virtual void Tirolina()
	{
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Tirolin, 1);
	}

	public virtual void Paso()
	{
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(PasoSound, 1);
	}

	public virtual void TelefonilloF()
	{
		// The intercom clip plays at a volume scale of 0.4, quieter than the other one-shots,
		// which play at 1.
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Telefonillo, 0.4f);
	}

	public virtual void AscensorF()
	{
		// this.Ascensor here is the AudioClip field, not the Ascensor component.
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.Ascensor, 1);
	}

	public virtual void CaidaF()
	{
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Caida, 1);
	}
}
