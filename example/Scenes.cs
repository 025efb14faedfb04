using System;
using UnityEngine;

/// <summary>
/// Builds each scene of the ride from the real scripts, wired as their fields say, as Unity does
/// from its scene files; the example and the tests share it.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Starts the player afresh on the named scene; its behaviours start on the next frame.
	/// </summary>
	public static void Open(string scene)
	{
		PlayerLoop.Reset();
		PlayerLoop.sceneLoader = Build;
		Application.LoadLevel(scene);
		PlayerLoop.Frame(0);
	}

	public static void Build(string scene)
	{
		if (scene == "Logo") New<LogoSydarix>("Logo");
		if (scene == "Use") New<CountDown>("CountDown", typeof(TextMesh));
		if (scene == "Ads") New<AdsScript>("Ads");
		if (scene == "Again") New<MyCambas>("Canvas");
		if (scene != "Motor") return;

		var camara = New<Camara>("Camara", typeof(Animator));
		var ambiente = New<SonidoAmbiente>("SonidoAmbiente", typeof(AudioSource));
		foreach (var field in typeof(SonidoAmbiente).GetFields()) if (field.FieldType == typeof(AudioClip)) field.SetValue(ambiente, Clip(field.Name));
		camara.SonidoAmbiente = ambiente.gameObject;
		camara.Ascensor = New<Ascensor>("Ascensor", typeof(Animator), typeof(AudioSource)).gameObject;
		camara.Ascensor.GetComponent<AudioSource>().clip = Clip("Motor");
		camara.Oscuro = New<MyCanvas>("Oscuro", typeof(Animator)).gameObject;
		camara.Help2 = New<Help2>("Help2", typeof(MeshRenderer)).gameObject;
		camara.Help2.GetComponent<MeshRenderer>().enabled = false;
		for (int n = 1; n <= 9; n++) typeof(Camara).GetField("Helper" + n).SetValue(camara, New<Helper>("Helper" + n, typeof(SpriteRenderer)).gameObject);

		// Each gaze spot holds its indicator as a child, stage 1 at 10 units ahead and so on.
		for (int n = 1; n <= 10; n++) {
			var spot = New<Detector1>("Spot" + n, typeof(AudioSource), typeof(Collider));
			spot.transform.position = new Vector3(0, 0, 10 * n);
			spot.GetComponent<AudioSource>().clip = Clip("Sound" + n);
			var loading = New<Loading>("Loading" + n, typeof(Animator));
			loading.transform.parent = spot.transform;
			loading.NumeroLoading = n;
			loading.Cam = camara.gameObject;
			spot.LoadingObj = loading.gameObject;
		}

		var paloma = New<PalomaCoja>("PalomaCoja", typeof(Animator), typeof(AudioSource));
		paloma.transform.position = new Vector3(0, 0, 100);
		paloma.SonidoVuela = Clip("SonidoVuela");
		paloma.Camara = camara.gameObject;

		var mirada = new GameObject("DondeMiro") { tag = "DondeMiro" };
		mirada.AddComponent<Collider>();
		mirada.transform.parent = camara.transform;
	}

	/// <summary>
	/// Runs frames of a quarter of a second for the given time.
	/// </summary>
	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.25f) PlayerLoop.Frame(0.25f);
	}

	/// <summary>
	/// Sends a message to the named object, as an animation event, a trigger or a click does.
	/// </summary>
	public static void Send(string name, string method, object value = null) => GameObject.Find(name).SendMessage(method, value);

	private static T New<T>(string name, params Type[] others) where T : Component
	{
		var gameObject = new GameObject(name);
		foreach (var type in others) gameObject.AddComponent(type);
		return gameObject.AddComponent<T>();
	}

	private static AudioClip Clip(string name) => new AudioClip { name = name };
}
