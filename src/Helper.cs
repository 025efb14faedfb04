/*
 * Each frame, shows its sprite when the "Visible" pref is 0 and hides it when the pref is 1; any
 * other value leaves the sprite as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class Helper : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Visible") == 0) GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
		if (UnityEngine.PlayerPrefs.GetInt("Visible") == 1) GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
	}
}
