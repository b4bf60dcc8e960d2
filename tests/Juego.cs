using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine anew, with its own empty save folder, and opens scenes as the example does.
public abstract class Juego
{
	protected Juego()
	{
		Engine.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	protected static estadoJuego Estado { get { return estadoJuego.estadojuego; } }

	protected static void Abrir(string escena) { Escenas.Abrir(escena); }

	// Opens a run scene as startPanel does after an investment.
	protected static void Correr(string escena, int inversion)
	{
		Abrir(Escenas.Primera);
		Estado.inversionTotal = inversion;
		Abrir(escena);
	}

	protected static void Reiniciar()
	{
		Engine.Reset();
		Abrir(Escenas.Primera);
	}

	protected static void Clic(string nombre) { Assert.True(Engine.Click(nombre), nombre); }

	protected static void Tocar(string trigger, string tag) { Assert.True(Engine.Enter(trigger, tag), trigger); }

	protected static bool Activo(string nombre) { return GameObject.Find(nombre) != null; }

	protected static T Del<T>(string nombre) where T : Component { return GameObject.Find(nombre).GetComponent<T>(); }

	protected static string Texto(string nombre) { return Del<TextMesh>(nombre).text; }

	protected static string Escena { get { return Application.loadedLevelName; } }

	protected static GameObject[] Copias { get { return Engine.ActiveObjects.Where(o => o.name.EndsWith("(Clone)")).ToArray(); } }
}
