/*
 * Abrir points the engine's scene builder at Construir and loads the named scene, and Engine.Load
 * first removes the root objects that are not kept, then calls Construir, then runs Awake and
 * Start. Construir always makes the state object and a tagged camera, then picks the scene's
 * objects by its name. The larger scenes are built by ArmarPaneles, ArmarCatalogo,
 * ArmarInstrucciones and ArmarCarrera. Every object comes from Objeto, which parents it and sets
 * its active flag before any component is added, so that flag decides whether a script wakes
 * inside AddComponent or later.
 */
using UnityEngine;

/// <summary>
/// Arma cada escena como la arma Unity: los scripts de src/ en objetos con los nombres que ellos
/// buscan y sus campos publicos unidos. El arte es un objeto vacio y cada sonido solo un nombre.
/// </summary>
public static class Escenas {

	public const string Primera = "inicio";
	public const string Diapositivas = "diapositivas";

	/// <summary>
	/// BuildScene must be set before Load, because Load calls it. It stays Construir afterwards, so
	/// scenes that Engine.Frame loads after a LoadLevel are built here too.
	/// </summary>
	public static void Abrir (string escena) {
		Engine.BuildScene = Construir;
		Engine.Load(escena);
	}

	/// <summary>
	/// Fields are assigned after AddComponent returns, so on an active object a script's Awake has
	/// already run without them. They are in place by Start, which Load calls once the whole scene
	/// is built.
	/// </summary>
	static void Construir (string escena) {
		// The state object is added first so that its Awake sets estadoJuego.estadojuego before
		// any later script wakes. From the second scene on, this new copy finds a kept one and
		// destroys its own object when the next frame ends.
		Objeto("estadoJuego").AddComponent<estadoJuego>();
		GameObject camara = Objeto("camara");
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		// The Collider2D lets Engine.Enter pick the camera as the body tagged MainCamera, and
		// Camera.main finds the camera by that tag.
		camara.AddComponent<Collider2D>();
		switch (escena) {
			case Primera:
				// Ocultos("escena", 2) gives inactive objects named escena0 and escena1.
				Objeto("introCinematica").AddComponent<introCinematica>().escenas = Ocultos("escena", 2);
				break;
			case "Play":
				Boton("playInicioBoton").AddComponent<playInicioBoton>();
				ArmarCatalogo(true);
				break;
			case "cinematicaInro":
				cinematica cine = Objeto("cinematica").AddComponent<cinematica>();
				cine.escenas = Ocultos("escena", 7);
				cine.skip = Texto("skip", "skip");
				break;
			case "echarDinero":
				ArmarPaneles();
				ArmarCatalogo(false);
				ArmarInstrucciones();
				break;
			case "GameScene":
			case "mundo2":
			case "mundo3":
				// The three run scenes share one layout and differ only where ArmarCarrera tests
				// the name.
				ArmarCarrera(escena);
				break;
			case "ending":
				// The source starts musicaFinal while it is being made, before ending is added to
				// the same object.
				ending fin = Sonido("ending", "musicaFinal").gameObject.AddComponent<ending>();
				fin.escenas = Ocultos("escena", 4);
				fin.bad = new AudioClip("bad");
				break;
			case Diapositivas:
				GameObject[] fondos = new GameObject[7];
				for (int i = 0; i < 7; i++) {
					fondos[i] = Objeto("fondo" + i);
					// The backgrounds are active objects, and only their renderers start hidden.
					fondos[i].AddComponent<Renderer>().enabled = false;
				}
				Boton("botonJugar").AddComponent<botonJugar>().fondos = fondos;
				break;
			default:
				// For an unknown name only the state object and the camera exist.
				Debug.Log("no hay escena " + escena);
				break;
		}
	}

	static void ArmarPaneles () {
		// With no clip, this source's played list starts empty and records only what the panel
		// plays later.
		scorePanel panel = Sonido("scorePanel", null).gameObject.AddComponent<scorePanel>();
		panel.ahorros = Texto("ahorros", "");
		panel.inversion = Texto("inversion", "");
		panel.subir = Boton("SubirValor");
		panel.bajar = Boton("BajarValor");
		panel.boton = new AudioClip("boton");
		panel.mal = new AudioClip("mal");
		panel.botonFinal = Boton("botonFinal", null, false);
		// botonFinal starts inactive, so AddComponent does not wake this script; its Awake and
		// Start wait for the first frame after something activates the button.
		panel.botonFinal.AddComponent<botonFinal>();

		startPanel inicio = Objeto("startPanel").AddComponent<startPanel>();
		inicio.mundo2010 = Boton("2010Act");
		inicio.mundo2010Sel = Objeto("2010Sel", null, false);
		inicio.mundo2000 = Boton("2000Act", null, false);
		inicio.mundo2000Sel = Objeto("2000Sel", null, false);
		inicio.mundo2000Ina = Objeto("2000Ina");
		inicio.mundo1990 = Boton("1990Act", null, false);
		inicio.mundo1990Sel = Objeto("1990Sel", null, false);
		inicio.mundo1990Ina = Objeto("1990Ina");
		// Both scripts hold the same TextMesh, so a change made by one is what the other reads.
		inicio.inversion = panel.inversion;
		// Start gets no script; a click only sends OnMouseDown to its own components, so a
		// reaction has to come from a script that reads the mouse and raycasts.
		Boton("Start");
	}

	static void ArmarCatalogo (bool pantallaPlay) {
		Catalogo cat = Objeto("Catalogo").AddComponent<Catalogo>();
		cat.pantallaPlay = pantallaPlay;
		// The catalogue starts inactive, so its first page, which is active itself, is not found
		// by a click until the catalogue is shown.
		cat.catalogo = Objeto("catalogo", null, false);
		cat.paginaCat1 = Objeto("paginaCat1", cat.catalogo);
		cat.paginaCat2 = Objeto("paginaCat2", cat.catalogo, false);
		Boton("next1", cat.paginaCat1);
		Boton("next2", cat.paginaCat2);
		GameObject tacha = Boton("tachaCat", cat.catalogo);
		if (!pantallaPlay) {
			// ActivandoPrimeraVez is added only when the catalogue is built outside the Play
			// screen.
			tacha.AddComponent<ActivandoPrimeraVez>();
		}
		Boton("fondo", cat.catalogo);
		Boton("botonCat");
	}

	static void ArmarInstrucciones () {
		Instrucciones ins = Objeto("Instrucciones").AddComponent<Instrucciones>();
		ins.instruc = Objeto("instrucciones");
		ins.paginaIns1 = Boton("pag1", ins.instruc);
		// Only the first instruction page starts active, and it is visible at once because instruc
		// is active.
		ins.paginaIns2 = Boton("pag2", ins.instruc, false);
		ins.paginaIns3 = Boton("pag3", ins.instruc, false);
		ins.paginaIns4 = Boton("pag4", ins.instruc, false);
		ins.fondo = Boton("fondoInst", ins.instruc);
		Boton("botonInst");
	}

	static void ArmarCarrera (string escena) {
		GameObject jugador = Objeto("personaje");
		// The Player tag plus the Collider2D below let Engine.Enter use this object as the
		// touching body.
		jugador.tag = "Player";
		jugador.AddComponent<Animator>();
		jugador.AddComponent<Rigidbody2D>();
		jugador.AddComponent<Collider2D>();
		CtrlPersonaje ctrl = jugador.AddComponent<CtrlPersonaje>();
		ctrl.vuelta = Objeto("vuelta", null, false);
		ctrl.carro = new GameObject[] { Objeto("carro") };
		ctrl.carro[0].AddComponent<Renderer>();

		Generador generador = Objeto("Generador").AddComponent<Generador>();
		generador.obj = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Each prefab is built live, so its Item wakes here; Engine.Prefab then takes the
			// prefab and its item and moneda children out of the object list, and only copies made
			// by Instantiate run. Exactly one asset flag is true: Item1 gets asset1 and Item4 gets
			// asset4.
			GameObject prefab = Objeto("Item" + (i + 1));
			Item item = prefab.AddComponent<Item>();
			item.item = Objeto("item", prefab);
			item.moneda = Objeto("moneda", prefab);
			item.asset1 = i == 0;
			item.asset2 = i == 1;
			item.asset3 = i == 2;
			item.asset4 = i == 3;
			generador.obj[i] = Engine.Prefab(prefab);
		}

		Puntos puntos = Objeto("Puntos").AddComponent<Puntos>();
		puntos.score = Texto("score", "");
		Objeto("pared").AddComponent<SeguirPersonaje>().personaje = jugador.transform;

		FindeJuego findeJuego = Objeto("FindeJuego").AddComponent<FindeJuego>();
		findeJuego.fondo = Objeto("fondoFin", null, false);
		// GameScene gives 1, mundo2 gives 2, and any other name, here mundo3, gives 0.
		findeJuego.unlock = escena == "GameScene" ? 1 : escena == "mundo2" ? 2 : 0;
		Objeto("FindeJuego1").AddComponent<FindeJuego1>();
		Objeto("activarGameOver").AddComponent<activarGameOver>().camaraGameOver = Objeto("camaraGameOver", null, false);
		resumen res = Objeto("resumen").AddComponent<resumen>();
		res.total = Texto("total", "");
		res.ahorro = Texto("ahorro", "");
		// resumen reads the same Puntos object that the run updates.
		res.pahorro = puntos;
		musica mus = Sonido("musica", "musica").gameObject.AddComponent<musica>();
		mus.otro = new AudioClip("musicaFin");
		sonidoChoque choque = Sonido("sonidoChoque", null).gameObject.AddComponent<sonidoChoque>();
		choque.money = new AudioClip("money");
		choque.hit = new AudioClip("hit");

		// The menu starts inactive, so retry and the other buttons inside it are not found by a
		// click until MenuInGame shows it.
		GameObject menu = Objeto("menu", null, false);
		Boton("MenuInGame").AddComponent<MenuInGame>().InGameMenu = menu;
		// Each run scene gets its own retry script and its own end script.
		if (escena == "GameScene") {
			Boton("retry", menu).AddComponent<retry>().menu = menu;
			Objeto("mundo2Active").AddComponent<mundo2Active>();
		} else if (escena == "mundo2") {
			Boton("retry1", menu).AddComponent<retry1>().menu = menu;
			Objeto("mundo3Active").AddComponent<mundo3Active>();
		} else {
			Boton("retry2", menu).AddComponent<retry2>().menu = menu;
			Objeto("ActFinJuego").AddComponent<ActFinJuego>();
		}
		Boton("menuPrincipalBoton", menu).AddComponent<menuPrincipalBoton>();
		Boton("cerrarPopUP", menu).AddComponent<cerrarPopUP>().menu = menu;
		pauseGame pausa = Boton("pauseGame").AddComponent<pauseGame>();
		pausa.play = Objeto("play");
		// The play icon starts hidden and the pause icon visible.
		pausa.play.AddComponent<Renderer>().enabled = false;
		pausa.pauseG = Objeto("pause");
		pausa.pauseG.AddComponent<Renderer>();
	}

	/// <summary>
	/// An object without a parent is a root, so the next Load removes it unless DontDestroyOnLoad
	/// kept it; a child goes with its root.
	/// </summary>
	static GameObject Objeto (string nombre, GameObject padre = null, bool activo = true) {
		GameObject objeto = new GameObject(nombre);
		if (padre != null) {
			objeto.transform.parent = padre.transform;
		}
		objeto.SetActive(activo);
		return objeto;
	}

	// Un objeto que se puede clickear.
	static GameObject Boton (string nombre, GameObject padre = null, bool activo = true) {
		GameObject boton = Objeto(nombre, padre, activo);
		// The Collider lets Engine.Frame send OnMouseDown to the object and lets Physics.Raycast
		// report it as hit.
		boton.AddComponent<Collider>();
		return boton;
	}

	static GameObject[] Ocultos (string nombre, int cuantos) {
		GameObject[] objetos = new GameObject[cuantos];
		for (int i = 0; i < cuantos; i++) {
			// Names run from nombre0 to nombre plus cuantos minus one, all inactive.
			objetos[i] = Objeto(nombre + i, null, false);
		}
		return objetos;
	}

	static TextMesh Texto (string nombre, string texto) {
		TextMesh mesh = Objeto(nombre).AddComponent<TextMesh>();
		mesh.text = texto;
		return mesh;
	}

	// Una fuente de sonido; con clip, ese clip suena desde el comienzo.
	static AudioSource Sonido (string nombre, string clip) {
		AudioSource fuente = Objeto(nombre).AddComponent<AudioSource>();
		// Without a clip the source is made silent, and nothing is printed or recorded.
		if (clip != null) {
			fuente.clip = new AudioClip(clip);
			fuente.Play();
		}
		return fuente;
	}
}
