/*
 * Shows a countdown on this object's TextMesh. Each N method writes its digit, while N0 writes
 * "Loading..." and then loads the "Motor" scene. The methods keep no state, so the text shows
 * whichever method ran last, whatever the order.
 */
using System;
using UnityEngine;

[Serializable]
public class CountDown : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Each call fetches the TextMesh with GetComponent, so nothing has to be set up in Start.
	/// </summary>
	public virtual void N9()
	{
		GetComponent<UnityEngine.TextMesh>().text = "9";
	}

	public virtual void N8()
	{
		GetComponent<UnityEngine.TextMesh>().text = "8";
	}

	public virtual void N7()
	{
		GetComponent<UnityEngine.TextMesh>().text = "7";
	}

	public virtual void N6()
	{
		GetComponent<UnityEngine.TextMesh>().text = "6";
	}

	public virtual void N5()
	{
		GetComponent<UnityEngine.TextMesh>().text = "5";
	}

	public virtual void N4()
	{
		GetComponent<UnityEngine.TextMesh>().text = "4";
	}

	public virtual void N3()
	{
		GetComponent<UnityEngine.TextMesh>().text = "3";
	}

	public virtual void N2()
	{
		GetComponent<UnityEngine.TextMesh>().text = "2";
	}

	public virtual void N1()
	{
		GetComponent<UnityEngine.TextMesh>().text = "1";
	}

	public virtual void N0()
	{
		GetComponent<UnityEngine.TextMesh>().text = "Loading...";
		Application.LoadLevel("Motor");
	}
}
