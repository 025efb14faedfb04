/*
 * Drives each scene of the ride through the player loop and checks what its scripts leave behind:
 * animator parameters, PlayerPrefs values, sounds, shown renderers, destroyed objects and the
 * loaded level. Each test opens a scene afresh, sends the messages that animation events, triggers
 * and clicks would, and runs quarter-second frames so Start, Update, coroutines, timed destroys
 * and scene changes happen. Timings in the assertions count from Time.time 0.25, where the local
 * Open leaves the clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// The stand-in's state is static, as Unity's is: one test at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RideTests
{
	/// <summary>
	/// Scenes.Open runs only frame 0, which builds the scene at its end; this extra frame runs
	/// every Start and one Update, so each test begins at Time.time 0.25.
	/// </summary>
	private static void Open(string scene)
	{
		Scenes.Open(scene);
		Run(0.25f);
	}

	private static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	private static Collider Gaze => Get<Collider>("DondeMiro");

	private static int Estado => Get<Animator>("Camara").GetInteger("Estado");

	/// <summary>
	/// Counts exact whole log lines, so a sound or parameter set twice shows as 2.
	/// </summary>
	private static int Said(string line) => PlayerLoop.log.Count(l => l == line);

	[Fact]
	public void LogoLoadsUse()
	{
		Open("Logo");
		Send("Logo", "NextScene");
		// LoadLevel takes effect only at the end of a frame, so one frame must run before the
		// level name changes.
		Run(0.25f);
		Assert.Equal("Use", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("CountDown"));
	}

	[Fact]
	public void CountdownShowsEachDigitThenLoadsMotor()
	{
		Open("Use");
		for (int n = 9; n >= 1; n--) {
			Send("CountDown", "N" + n);
			Assert.Equal(n.ToString(), Get<TextMesh>("CountDown").text);
		}
		Send("CountDown", "N0");
		Assert.Equal("Loading...", Get<TextMesh>("CountDown").text);
		Run(0.25f);
		Assert.Equal("Motor", Application.loadedLevelName);
	}

	[Fact]
	public void GazeOnSpotPlaysAndFillsLeavingUndoes()
	{
		Open("Motor");
		Send("Spot1", "OnTriggerEnter", Gaze);
		Assert.True(Get<AudioSource>("Spot1").isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Visible"));
		Assert.True(Get<Animator>("Loading1").GetBool("Activo"));
		Send("Spot1", "OnTriggerExit", Gaze);
		Assert.False(Get<AudioSource>("Spot1").isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("Visible"));
		Assert.False(Get<Animator>("Loading1").GetBool("Activo"));
	}

	[Fact]
	public void DetectorIgnoresOtherTagsAndDoesNotRestartItsSound()
	{
		Open("Motor");
		var other = new GameObject("Mano").AddComponent<Collider>();
		// Visible is preset to 5 so that any write caused by the untagged collider would show.
		PlayerPrefs.SetInt("Visible", 5);
		Send("Spot1", "OnTriggerEnter", other);
		Send("Spot1", "OnTriggerExit", other);
		Assert.Equal(5, PlayerPrefs.GetInt("Visible"));
		Assert.DoesNotContain(PlayerLoop.log, l => l.StartsWith("Spot1") || l.StartsWith("Loading1"));

		Send("Spot1", "OnTriggerEnter", Gaze);
		Send("Spot1", "OnTriggerEnter", Gaze);
		Assert.Equal(1, Said("Spot1: play Sound1"));
	}

	[Fact]
	public void HelpersShowWhileNotVisibleOnly()
	{
		Open("Motor");
		PlayerPrefs.SetInt("Visible", 1);
		Run(0.25f);
		Assert.False(Get<SpriteRenderer>("Helper4").enabled);
		PlayerPrefs.SetInt("Visible", 0);
		Run(0.25f);
		Assert.True(Get<SpriteRenderer>("Helper4").enabled);
	}

	[Fact]
	public void HelperKeepsItsStateForOtherValues()
	{
		Open("Motor");
		// With 2 the renderer keeps its default shown state; -1 below likewise leaves it as it
		// was, hidden.
		PlayerPrefs.SetInt("Visible", 2);
		Run(0.25f);
		Assert.True(Get<SpriteRenderer>("Helper4").enabled);
		PlayerPrefs.SetInt("Visible", 1);
		Run(0.25f);
		PlayerPrefs.SetInt("Visible", -1);
		Run(0.25f);
		Assert.False(Get<SpriteRenderer>("Helper4").enabled);
	}

	[Fact]
	public void StageSetsEstadoAndDestroysItsSpot()
	{
		Open("Motor");
		var spot = GameObject.Find("Spot4");
		var loading = GameObject.Find("Loading4");
		Send("Loading4", "LoadingActivado");
		Assert.Equal(4, Estado);
		Run(0.25f);
		// The held references are checked with Object's ==, which counts a destroyed object as
		// null; Loading4 is Spot4's child, and Kill takes children along.
		Assert.True(spot == null);
		Assert.True(loading == null);
	}

	[Fact]
	public void FiredIndicatorIgnoresGazeAndStageTenKeepsItsSpot()
	{
		Open("Motor");
		Send("Spot10", "OnTriggerEnter", Gaze);
		Send("Loading10", "LoadingActivado");
		Send("Spot10", "OnTriggerExit", Gaze);
		Assert.True(Get<Animator>("Loading10").GetBool("Activo"));
		Run(0.25f);
		Assert.Equal(10, Estado);
		Assert.NotNull(GameObject.Find("Spot10"));
	}

	[Fact]
	public void StageNineWaitsForStageEightAndLocksAgainOnStart()
	{
		Open("Motor");
		Send("Loading9", "LoadingActivado");
		Assert.Equal(0, Estado);
		Send("Loading8", "LoadingActivado");
		Assert.Equal(1, PlayerPrefs.GetInt("Punto"));
		Send("Loading9", "LoadingActivado");
		Assert.Equal(9, Estado);

		// PlayerPrefs survive a scene change, since only PlayerLoop.Reset clears them, so Punto
		// back at 0 comes from the reloaded scene; the first frame loads it and the second runs
		// Start.
		Application.LoadLevel("Motor");
		Run(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("Punto"));
		Send("Loading9", "LoadingActivado");
		Assert.Equal(0, Estado);
	}

	[Fact]
	public void NumbersOutsideOneToTenDoNothing()
	{
		Open("Motor");
		foreach (var number in new[] { 0, 11 }) {
			Get<Loading>("Loading1").NumeroLoading = number;
			Send("Loading1", "LoadingActivado");
			Run(0.25f);
		}
		Assert.Equal(0, Estado);
		Assert.NotNull(GameObject.Find("Spot1"));
		Send("Spot1", "OnTriggerExit", Gaze);
		// A single Activo = False line shows the exit still reached Loading1 after the
		// out-of-range numbers.
		Assert.Equal(1, Said("Loading1: Activo = False"));
	}

	[Fact]
	public void StageTwoTurnsTheAmbientSilentAfterOneAndAHalfSeconds()
	{
		Open("Motor");
		Send("Loading2", "LoadingActivado");
		Assert.Equal(2, Estado);
		// From the send at 0.25, five frames reach 1.5 with the clip still unset; the next frame,
		// at 1.75, is 1.5 seconds after the send.
		Run(1.25f);
		Assert.Null(GameObject.Find("Spot2"));
		Assert.Null(Get<AudioSource>("SonidoAmbiente").clip);
		Run(0.25f);
		Assert.Equal("Silent", Get<AudioSource>("SonidoAmbiente").clip.name);
		Assert.True(Get<AudioSource>("SonidoAmbiente").isPlaying);
	}

	[Fact]
	public void StageThreeMovesTheLiftOnTheSameFrame()
	{
		Open("Motor");
		Send("Loading3", "LoadingActivado");
		Assert.Equal(3, Estado);
		Assert.True(Get<Animator>("Ascensor").GetBool("Mueve"));
		Assert.True(Get<AudioSource>("Ascensor").isPlaying);
	}

	[Fact]
	public void AmbientSoundsSwapTheLoopOrPlayOverIt()
	{
		Open("Motor");
		foreach (var name in new[] { "SonidoWind", "SonidoTelefonillo", "SonidoAscensor", "Tirolina", "Paso", "Caida" }) Send("Camara", name);
		Assert.Equal("Wind", Get<AudioSource>("SonidoAmbiente").clip.name);
		// Substring(16) drops the "SonidoAmbiente: " prefix that Component.Say adds.
		Assert.Equal(new[] { "stop", "play Wind", "play once Telefonillo at 0.4", "play once Ascensor at 1", "play once Tirolin at 1", "play once PasoSound at 1", "play once Caida at 1" },
			PlayerLoop.log.Where(l => l.StartsWith("SonidoAmbiente: ")).Select(l => l.Substring(16)));
	}

	[Fact]
	public void FadesSetTheDarkCanvas()
	{
		Open("Motor");
		Send("Camara", "FadeIn");
		Assert.True(Get<Animator>("Oscuro").GetBool("Visible"));
		Send("Camara", "FadeOff");
		Assert.False(Get<Animator>("Oscuro").GetBool("Visible"));
	}

	[Fact]
	public void HelpTwoShowsFiveSecondsLaterAndMataHelperRemovesItsMarker()
	{
		Open("Motor");
		Send("Camara", "ActivaHelp2");
		// Sent at 0.25, the five-second wait ends at 5.25: the frame at 5.0 still finds Help2
		// hidden, the next one shows it.
		Run(4.75f);
		Assert.False(Get<MeshRenderer>("Help2").enabled);
		Run(0.25f);
		Assert.True(Get<MeshRenderer>("Help2").enabled);

		PlayerPrefs.SetInt("Visible", 1);
		Send("Camara", "MataHelper7");
		Run(0.25f);
		Assert.Equal(0, PlayerPrefs.GetInt("Visible"));
		Assert.Null(GameObject.Find("Helper7"));
		Assert.NotNull(GameObject.Find("Helper6"));
	}

	[Fact]
	public void AgainFEndsTheRide()
	{
		Open("Motor");
		Send("Camara", "AgainF");
		Run(0.25f);
		Assert.Equal("Again", Application.loadedLevelName);
	}

	[Fact]
	public void PigeonTakesOffNearTheCameraThenFliesAwayAndGoes()
	{
		Open("Motor");
		// The pigeon stands at z 100, so the camera is 22 units away here and 23 in the next test,
		// bracketing the take-off distance.
		GameObject.Find("Camara").transform.position = new Vector3(0, 0, 78);
		Run(0.25f);
		Assert.True(Get<Animator>("PalomaCoja").GetBool("Vuela"));
		Send("PalomaCoja", "VuelaF");
		Assert.Equal(new[] { "PalomaCoja: stop", "PalomaCoja: play once SonidoVuela at 1" }, PlayerLoop.log.TakeLast(2));
		Run(1);
		var position = GameObject.Find("PalomaCoja").transform.position;
		Assert.Equal((20f, 130f), (position.y, position.z));
		// VuelaF was sent at 0.5; the pigeon is still found at 10.25 and gone in the frame at
		// 10.5, ten seconds later.
		Run(8.75f);
		Assert.NotNull(GameObject.Find("PalomaCoja"));
		Run(0.25f);
		Assert.Null(GameObject.Find("PalomaCoja"));
	}

	[Fact]
	public void PigeonStaysAtTwentyThreeUnits()
	{
		Open("Motor");
		GameObject.Find("Camara").transform.position = new Vector3(0, 0, 77);
		Run(0.25f);
		Assert.False(Get<Animator>("PalomaCoja").GetBool("Vuela"));
	}

	[Fact]
	public void AgainMenuRestartsOrQuits()
	{
		Open("Again");
		Send("Canvas", "QuitFinc");
		Assert.Equal("quit", PlayerLoop.log.Last());
		Send("Canvas", "AgainFunc");
		Run(0.25f);
		Assert.Equal("Use", Application.loadedLevelName);
	}

	[Fact]
	public void AdsLoadsAgainHalfASecondAfterItStarts()
	{
		Open("Ads");
		// Start ran at 0.25; the level is still Ads at 0.5 and changes at the end of the frame at
		// 0.75.
		Run(0.25f);
		Assert.Equal("Ads", Application.loadedLevelName);
		Run(0.25f);
		Assert.Equal("Again", Application.loadedLevelName);
	}
}
