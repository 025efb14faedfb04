/*
 * Half a second after start, loads the "Again" scene; Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class AdsScript : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Again");
	}

	public virtual void Update()
	{
	}
}
