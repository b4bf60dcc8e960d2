/*
 * Tests that drive the scenes through Engine and check the saved totals, the sounds each source
 * played and the text colours. Juego gives each test a fresh engine and save folder, and the tests
 * run one at a time because they share static state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, where a fault would break a job.
public class Reglas : Juego
{
	[Fact]
	public void StartRechazaSinInversionOSinEra()
	{
		Abrir("echarDinero");
		Clic("tachaCat");
		Clic("Start");
		Engine.Frame();
		Assert.Equal(new Color(1, 0, 0), Del<TextMesh>("inversion").color);
		Assert.Equal(new[] { "mal" }, Del<AudioSource>("scorePanel").played);
		// Run(1.05f) is 63 frames of one sixtieth each; the test expects the red text to be white
		// again by then.
		Engine.Run(1.05f);
		Assert.Equal(new Color(1, 1, 1), Del<TextMesh>("inversion").color);
		Clic("SubirValor");
		Clic("Start");
		Engine.Frame();
		Assert.Equal("echarDinero", Escena);
		// The list holds the first refusal, the raise and the second refusal, and the scene stays
		// echarDinero.
		Assert.Equal(new[] { "mal", "boton", "mal" }, Del<AudioSource>("scorePanel").played);
	}

	[Fact]
	public void SubirValorRechazadoConMenosDe50Ahorrados()
	{
		Abrir("echarDinero");
		// With 40 saved, the two clicks together are expected to leave both totals unchanged and
		// to play boton only once.
		Estado.puntuacionTotal = 40;
		Clic("SubirValor");
		Clic("BajarValor");
		Engine.Frame();
		Assert.Equal(40, Estado.puntuacionTotal);
		Assert.Equal(0, Estado.inversionTotal);
		Assert.Equal(new[] { "boton" }, Del<AudioSource>("scorePanel").played);
	}

	[Fact]
	public void PisosDeLosAhorros()
	{
		Correr("GameScene", 100);
		Estado.puntuacionTotal = 30;
		Clic("MenuInGame");
		Clic("retry");
		// A retry with 30 saved and 100 invested is expected to give 0, not a negative total, and
		// the end triggers to bring it back to 200.
		Assert.Equal(0, Estado.puntuacionTotal);
		Tocar("FindeJuego", "MainCamera");
		Engine.Run(0.6f);
		Tocar("FindeJuego1", "MainCamera");
		Assert.Equal(200, Estado.puntuacionTotal);
	}

	[Fact]
	public void PuntosSegunElAsset()
	{
		Correr("GameScene", 500);
		Puntos puntos = Del<Puntos>("Puntos");
		List<int> ganados = new List<int>();
		foreach (GameObject prefab in Del<Generador>("Generador").obj)
		{
			// Instantiate wakes the copy, and the frame that follows runs its Start before the
			// player touches it.
			GameObject copia = (GameObject)Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
			Engine.Frame();
			int antes = puntos.puntos;
			Tocar(copia.name, "Player");
			ganados.Add(antes - puntos.puntos);
		}
		// Copies of Item1 to Item4 are expected to lower puntos by 10, 20, 30 and 40.
		Assert.Equal(new[] { 10, 20, 30, 40 }, ganados);
	}

	[Fact]
	public void GuardasDeUnaSolaVez()
	{
		Correr("mundo3", 100);
		Estado.acabado = true;
		Tocar("ActFinJuego", "MainCamera");
		Assert.Equal("mundo3", Escena);

		Tocar("FindeJuego", "MainCamera");
		// Run(8) is 480 frames, and the test expects the generator to have made at least one copy
		// by then.
		Engine.Run(8);
		GameObject moneda = Copias[0];
		int puntos = moneda.GetComponent<Item>().puntosGanados;
		Tocar(moneda.name, "Player");
		// Each end trigger is touched twice, and the coin is expected to count once: 200 plus its
		// points.
		Tocar("FindeJuego", "MainCamera");
		Engine.Run(0.6f);
		Assert.Equal(puntos, Del<Puntos>("Puntos").puntos);

		Tocar("FindeJuego1", "MainCamera");
		Tocar("FindeJuego1", "MainCamera");
		Assert.Equal(200 + puntos, Estado.puntuacionTotal);
	}

	class Oyente : MonoBehaviour
	{
		public List<object> recibido = new List<object>();
		/// <summary>
		/// These methods are private, and Engine.Call finds non-public ones. sinDato takes no
		/// parameter, so it is called without the Notification and never sees the data 8.
		/// </summary>
		void conDato(Notification notificacion) { recibido.Add(notificacion.data); }
		void sinDato() { recibido.Add("sin dato"); }
	}

	[Fact]
	public void NotificacionesConYSinDatoYNoAlDestruido()
	{
		Oyente oyente = new GameObject("oyente").AddComponent<Oyente>();
		Oyente destruido = new GameObject("destruido").AddComponent<Oyente>();
		foreach (Oyente o in new[] { oyente, destruido })
		{
			NotificationCenter.DefaultCenter().AddObserver(o, "conDato");
			NotificationCenter.DefaultCenter().AddObserver(o, "sinDato");
		}
		Object.Destroy(destruido.gameObject);
		// The frame carries out the Destroy, after which destruido equals null and
		// PostNotification drops it.
		Engine.Frame();
		NotificationCenter.DefaultCenter().PostNotification(oyente, "conDato", 7);
		NotificationCenter.DefaultCenter().PostNotification(oyente, "sinDato", 8);
		// No observer is registered for nadie, so this post returns at once.
		NotificationCenter.DefaultCenter().PostNotification(oyente, "nadie");
		Assert.Equal(new object[] { 7, "sin dato" }, oyente.recibido);
		Assert.Empty(destruido.recibido);
	}
}
