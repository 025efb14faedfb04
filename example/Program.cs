// The host's part, as Unity would play the ride: it opens the logo, runs frames of a quarter of a
// second, and sends the animation events, trigger messages and button clicks that the engine
// would. The stand-in prints what a device would show or play, so the output is a transcript.
using System;
using UnityEngine;
using static Scenes;

// The events that each stage's camera animation sends, in this order.
string[][] events = {
	new[] { "FadeIn", "FadeOff", "SonidoWind", "MataHelper1" },
	new[] { "SonidoTelefonillo", "MataHelper2" },
	new[] { "SonidoAscensor", "MataHelper3" },
	new[] { "Tirolina", "MataHelper4" },
	new[] { "Paso", "ActivaHelp2", "MataHelper5" },
	new[] { "MataHelper6" },
	new[] { "Caida", "MataHelper7" },
	new[] { "MataHelper8" },
	new[] { "MataHelper9" },
	new[] { "FadeIn", "AgainF" },
};

Scenes.Open("Logo");
Run(1);
Send("Logo", "NextScene");
Run(1);
for (int n = 9; n >= 0; n--) {
	Send("CountDown", "N" + n);
	Run(1);
}

var camara = GameObject.Find("Camara");
var mirada = GameObject.Find("DondeMiro").GetComponent<Collider>();
Console.WriteLine("-- stage 9 before stage 8");
Gaze(9);
Send("Spot9", "OnTriggerExit", mirada);
Run(1);
for (int n = 1; n <= 10; n++) {
	Console.WriteLine("-- stage " + n);
	Gaze(n);
	camara.transform.position = new Vector3(0, 0, 10 * n);
	Run(0.5f);
	if (n == 10) Send("Spot10", "OnTriggerExit", mirada);
	if (n == 8) {
		Send("PalomaCoja", "VuelaF");
		Run(1);
		var paloma = GameObject.Find("PalomaCoja").transform.position;
		Console.WriteLine($"-- PalomaCoja at y {paloma.y}, z {paloma.z}");
	}
	foreach (var name in events[n - 1]) Send("Camara", name);
	Run(5.5f);
}

Send("Canvas", "AgainFunc");
Run(1);
Console.WriteLine("-- the host opens Ads");
Application.LoadLevel("Ads");
Run(2);
Send("Canvas", "QuitFinc");

// The gaze meets the spot, its indicator fills, and its animation sends LoadingActivado.
void Gaze(int n)
{
	Send("Spot" + n, "OnTriggerEnter", mirada);
	Run(2);
	Send("Loading" + n, "LoadingActivado");
}
