/*
 * Trigger zone that reacts only to colliders tagged "DondeMiro". On entry it plays its sound, sets
 * the "Visible" pref to 1 and tells the linked Loading to show. On exit it stops the sound, sets
 * "Visible" to 0 and tells Loading to hide.
 */
using System;
using UnityEngine;

[Serializable]
public class Detector1 : MonoBehaviour
{
	public UnityEngine.GameObject LoadingObj;

	/// <summary>
	/// True while the sound is playing from an entry, so a repeated entry does not restart it.
	/// </summary>
	private bool Sonando;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider Col)
	{
		if (Col.gameObject.tag == "DondeMiro") {
			if (!Sonando) {
				Sonando = true;
				GetComponent<UnityEngine.AudioSource>().Play();
			}

			// Visible set to 1 makes every Helper hide its sprite.
			UnityEngine.PlayerPrefs.SetInt("Visible", 1);
			LoadingObj.GetComponent<Loading>().Entra();
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider Col)
	{
		if (Col.gameObject.tag == "DondeMiro") {
			Sonando = false;
			GetComponent<UnityEngine.AudioSource>().Stop();
			UnityEngine.PlayerPrefs.SetInt("Visible", 0);
			LoadingObj.GetComponent<Loading>().Sale();
		}
	}
}
