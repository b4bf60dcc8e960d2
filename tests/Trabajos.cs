/*
 * Plays the game's scenes through helpers inherited from Juego, one test per job. Each test opens
 * or runs a scene and feeds it clicks, touches and simulated time through Engine. It then asserts
 * on the active objects, the loaded scene, on-screen text, Time.timeScale and the shared Estado
 * fields. Tests also write Estado directly, for example acabado or mundo2, to reach states that
 * would otherwise take a long play. Run times sit slightly past whole seconds so each check lands
 * after the timed switch it targets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, through the scenes that the example builds.
public class Trabajos : Juego
{
	[Fact]
	public void J01_Intro()
	{
		Abrir(Escenas.Primera);
		Assert.True(Activo("escena0"));
		Assert.False(Activo("escena1"));
		// At 3.05 s escena1 has replaced escena0, and three more seconds reach the Play scene.
		Engine.Run(3.05f);
		Assert.True(Activo("escena1"));
		Engine.Run(3);
		Assert.Equal("Play", Escena);
		// Reopening the intro and clicking introCinematica must reach Play at once, without the
		// timed wait.
		Abrir(Escenas.Primera);
		Clic("introCinematica");
		Assert.Equal("Play", Escena);
	}

	[Fact]
	public void J02_Titulo()
	{
		Abrir("Play");
		Assert.False(Activo("catalogo"));
		Clic("playInicioBoton");
		Assert.Equal("cinematicaInro", Escena);
	}

	[Fact]
	public void J03_Cinematica()
	{
		Abrir("cinematicaInro");
		// The skip label starts fully transparent and is opaque by 1.05 s.
		Assert.Equal(0, Del<TextMesh>("skip").color.a);
		Engine.Run(1.05f);
		Assert.Equal(1, Del<TextMesh>("skip").color.a);
		Engine.Run(3);
		Assert.True(Activo("escena0"));
		Assert.False(Activo("escena1"));
		// Times add up: 4.05 s still shows escena0, 32.05 s shows escena6 in the same scene, and
		// 35.05 s has moved on to echarDinero.
		Engine.Run(28);
		Assert.True(Activo("escena6"));
		Assert.Equal("cinematicaInro", Escena);
		Engine.Run(3);
		Assert.Equal("echarDinero", Escena);
		Abrir("cinematicaInro");
		// Skip must jump to echarDinero without waiting for the cinematic.
		Clic("skip");
		Assert.Equal("echarDinero", Escena);
	}

	[Fact]
	public void J04_Diapositivas()
	{
		Abrir(Escenas.Diapositivas);
		Clic("camara");
		Assert.False(Activo("fondo0"));
		Assert.True(Del<Renderer>("fondo1").enabled);
		// One click already showed fondo1, so five more make six in all and leave the slides.
		for (int i = 0; i < 5; i++) Clic("camara");
		Assert.Equal("echarDinero", Escena);
		Abrir(Escenas.Diapositivas);
		// On the first slide botonJugar only advances to fondo1; after four camara clicks it loads
		// GameScene.
		Clic("botonJugar");
		Assert.True(Activo("fondo1"));
		for (int i = 0; i < 4; i++) Clic("camara");
		Clic("botonJugar");
		Assert.Equal("GameScene", Escena);
	}

	[Fact]
	public void J05_Invertir()
	{
		Abrir("echarDinero");
		// Two raises and one lower leave one net step of 50, moving it from a start of 200 to give
		// 150 saved and 50 invested.
		Clic("SubirValor");
		Clic("SubirValor");
		Clic("BajarValor");
		// A frame passes so the texts refresh before they are read.
		Engine.Frame();
		Assert.Equal("150", Texto("ahorros"));
		Assert.Equal("50", Texto("inversion"));
		Assert.Equal(50, Estado.inversionTotal);
		// Each of the three button clicks plays "boton" once on scorePanel, in order.
		Assert.Equal(new[] { "boton", "boton", "boton" }, Del<AudioSource>("scorePanel").played);
		Assert.False(Activo("botonFinal"));
		Estado.acabado = true;
		Engine.Frame();
		Assert.True(Activo("botonFinal"));
	}

	[Fact]
	public void J06_ElegirEraYEmpezar()
	{
		Abrir("echarDinero");
		// While the 2000 era is locked, clicking 2000Act is not accepted and 2000Ina shows
		// instead.
		Assert.False(Engine.Click("2000Act"));
		Assert.True(Activo("2000Ina"));
		Clic("SubirValor");
		Clic("SubirValor");
		Clic("2010Act");
		Engine.Frame();
		Assert.True(Activo("2010Sel"));
		Clic("Start");
		Assert.Equal("GameScene", Escena);
		// Investing 100 of the 200 leaves a score of 100 in GameScene.
		Assert.Equal("100", Texto("score"));
		Assert.Equal(100, Estado.puntuacionTotal);

		// Setting mundo2 directly unlocks the 2000 era without playing GameScene to the end.
		Estado.mundo2 = true;
		Abrir("echarDinero");
		Assert.False(Activo("2000Ina"));
		Clic("2000Act");
		Engine.Frame();
		Assert.True(Activo("2000Sel"));
	}

	[Fact]
	public void J07_Catalogo()
	{
		Abrir("echarDinero");
		Assert.True(Activo("catalogo"));
		// While the catalog is open time is frozen at 0; closing it with tachaCat or fondo
		// restores 1.
		Assert.Equal(0, Time.timeScale);
		Clic("next1");
		Assert.True(Activo("paginaCat2"));
		Clic("next2");
		Assert.True(Activo("paginaCat1"));
		Clic("tachaCat");
		Assert.False(Activo("catalogo"));
		Assert.Equal(1, Time.timeScale);
		Clic("botonCat");
		Assert.True(Activo("catalogo"));
		Assert.Equal(0, Time.timeScale);
		Clic("fondo");
		Assert.False(Activo("catalogo"));
		Assert.Equal(1, Time.timeScale);
		// After Reiniciar, opening echarDinero again must not show the catalog.
		Reiniciar();
		Abrir("echarDinero");
		Assert.False(Activo("catalogo"));
	}

	[Fact]
	public void J08_Instrucciones()
	{
		Abrir("echarDinero");
		// Clicking through the four pages closes the instructions, and botonInst reopens them at
		// pag1.
		Clic("pag1");
		Clic("pag2");
		Clic("pag3");
		Assert.True(Activo("pag4"));
		Clic("pag4");
		Assert.False(Activo("instrucciones"));
		Clic("botonInst");
		Assert.True(Activo("pag1"));
		Clic("fondoInst");
		Assert.False(Activo("instrucciones"));
		Reiniciar();
		Abrir("echarDinero");
		Assert.False(Activo("instrucciones"));
	}

	[Fact]
	public void J09_Carrera()
	{
		Correr("GameScene", 100);
		Engine.Frame();
		Engine.Frame();
		// After two frames the horizontal speed equals velocidad.
		Assert.Equal(Del<CtrlPersonaje>("personaje").velocidad, Del<Rigidbody2D>("personaje").velocity.x);
		Clic("personaje");
		Assert.True(Del<Animator>("personaje").GetBool("isJumping"));
		Assert.Equal(Del<CtrlPersonaje>("personaje").fuerzaSalto, Del<Rigidbody2D>("personaje").velocity.y);
		Engine.Run(2.1f);
		// 2.1 s cost 2 points from 100, one per whole second elapsed.
		Assert.Equal("98", Texto("score"));
		Assert.True(Copias.Length >= 2);
		GameObject copia = Copias[0];
		int puntos = copia.GetComponent<Item>().puntosGanados;
		// Touching an item subtracts its puntosGanados from 98, plays "hit" and destroys the copy.
		Tocar(copia.name, "Player");
		Assert.Equal(98 - puntos, Del<Puntos>("Puntos").puntos);
		Assert.Contains("hit", Del<AudioSource>("sonidoChoque").played);
		Assert.True(copia == null);
		// With the character at x 7, pared sits at x 10, three units ahead.
		Del<Transform>("personaje").position = new Vector3(7, 0, 0);
		Engine.Frame();
		Assert.Equal(10, Del<Transform>("pared").position.x);
	}

	[Fact]
	public void J10_Regreso()
	{
		// Starting from 2 points, the score hits zero after 2.1 s, and two seconds later time runs
		// below half speed.
		Correr("GameScene", 2);
		Engine.Run(2.1f);
		Assert.Equal(0, Del<Puntos>("Puntos").puntos);
		Engine.Run(2);
		Assert.True(Time.timeScale < 0.5f);
		int copias = Copias.Length;
		// After eight more seconds time is back to 1, at most one copy has been added, the carro
		// is hidden and the character runs back at minus velocidad.
		Engine.Run(8);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Copias.Length <= copias + 1);
		Assert.True(Activo("vuelta"));
		Assert.False(Del<Renderer>("carro").enabled);
		Assert.Equal(-Del<CtrlPersonaje>("personaje").velocidad, Del<Rigidbody2D>("personaje").velocity.x);
		Assert.True(Del<SeguirPersonaje>("pared").separacion < 3);
		// On the way back coins replace items, and touching one adds its points and plays "money".
		GameObject copia = Copias[0];
		Assert.True(Activo("moneda"));
		Assert.False(Activo("item"));
		int puntos = copia.GetComponent<Item>().puntosGanados;
		Tocar(copia.name, "Player");
		Assert.Equal(puntos, Del<Puntos>("Puntos").puntos);
		Assert.Contains("money", Del<AudioSource>("sonidoChoque").played);
	}

	[Fact]
	public void J11_FinDeLaCarrera()
	{
		Correr("GameScene", 100);
		// Touching FindeJuego sets both mundo2 and catalogo.
		Tocar("FindeJuego", "MainCamera");
		Assert.True(Estado.mundo2);
		Assert.True(Estado.catalogo);
		Engine.Run(0.6f);
		Assert.Equal("0", Texto("score"));
		Assert.Contains("musicaFin", Del<AudioSource>("musica").played);
		Assert.True(Activo("fondoFin"));
		Engine.Run(8);
		GameObject moneda = Copias[0];
		int puntos = moneda.GetComponent<Item>().puntosGanados;
		Tocar(moneda.name, "Player");
		Tocar("FindeJuego1", "MainCamera");
		// The total is 200 plus the coin's points, while ahorro shows the coin's points alone.
		Assert.Equal(200 + puntos, Estado.puntuacionTotal);
		Assert.Equal((200 + puntos).ToString(), Texto("total"));
		Assert.Equal(puntos.ToString(), Texto("ahorro"));
		Assert.True(Activo("camaraGameOver"));
		Engine.Run(1.5f);
		Assert.True(Del<Rigidbody2D>("personaje").isKinematic);
		Reiniciar();
		// The total must survive Reiniciar.
		Assert.Equal(200 + puntos, Estado.puntuacionTotal);

		// The same end trigger in mundo2 unlocks mundo3.
		Correr("mundo2", 100);
		Tocar("FindeJuego", "MainCamera");
		Assert.True(Estado.mundo3);
	}

	[Fact]
	public void J12_Desbloqueos()
	{
		Correr("GameScene", 100);
		Tocar("mundo2Active", "MainCamera");
		Assert.True(Estado.mundo2);
		Correr("mundo2", 100);
		Tocar("mundo3Active", "MainCamera");
		Assert.True(Estado.mundo3);
	}

	[Fact]
	public void J13_Pausa()
	{
		Correr("GameScene", 100);
		// pauseGame toggles time between 0 and 1 and swaps which of the play and pause icons is
		// rendered.
		Clic("pauseGame");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Del<Renderer>("play").enabled);
		Assert.False(Del<Renderer>("pause").enabled);
		Clic("pauseGame");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Del<Renderer>("play").enabled);
		Assert.True(Del<Renderer>("pause").enabled);
	}

	[Fact]
	public void J14_MenuEnJuego()
	{
		Correr("GameScene", 100);
		Clic("MenuInGame");
		Assert.True(Activo("menu"));
		Assert.Equal(0, Time.timeScale);
		Clic("MenuInGame");
		Assert.False(Activo("menu"));
		Assert.Equal(1, Time.timeScale);
		Clic("MenuInGame");
		// cerrarPopUP closes the menu and restores time just as a second MenuInGame click does.
		Clic("cerrarPopUP");
		Assert.False(Activo("menu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void J15_Reintentar()
	{
		foreach (string[] era in new[] { new[] { "GameScene", "retry" }, new[] { "mundo2", "retry1" }, new[] { "mundo3", "retry2" } })
		{
			Correr(era[0], 100);
			Estado.puntuacionTotal = 150;
			GameObject puntos = GameObject.Find("Puntos");
			Clic("MenuInGame");
			// The retry button reloads the same scene, so the old Puntos object is destroyed, and
			// the total drops from 150 to 50.
			Clic(era[1]);
			Assert.True(puntos == null);
			Assert.Equal(era[0], Escena);
			Assert.False(Estado.pausa);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(50, Estado.puntuacionTotal);
		}
	}

	[Fact]
	public void J16_MenuPrincipal()
	{
		Correr("GameScene", 100);
		Estado.puntuacionTotal = 0;
		Estado.catalogo = true;
		// Pausing first checks that returning to the main menu also clears the pause and restores
		// time; the total goes from 0 to 200.
		Clic("pauseGame");
		Clic("MenuInGame");
		Clic("menuPrincipalBoton");
		Assert.Equal("echarDinero", Escena);
		Assert.Equal(200, Estado.puntuacionTotal);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Estado.pausa);
	}

	[Fact]
	public void J17_Final()
	{
		Correr("mundo3", 100);
		// Reaching ActFinJuego loads ending and sets acabado.
		Tocar("ActFinJuego", "MainCamera");
		Assert.Equal("ending", Escena);
		Assert.True(Estado.acabado);
		Assert.True(Activo("escena0"));
		AudioSource fuente = Del<AudioSource>("ending");
		// Times add up: at 10.05 s escena1 shows and "bad" has played and stopped, escena2 shows
		// at 13.05 s, escena3 at 18.05 s, and Play loads at 28.05 s.
		Engine.Run(10.05f);
		Assert.True(Activo("escena1"));
		Assert.False(fuente.isPlaying);
		Assert.Contains("bad", fuente.played);
		Engine.Run(3);
		Assert.True(Activo("escena2"));
		Engine.Run(5);
		Assert.True(Activo("escena3"));
		Engine.Run(10);
		Assert.Equal("Play", Escena);
		Abrir("echarDinero");
		Engine.Frame();
		// With acabado set, botonFinal is active in echarDinero and reopens ending.
		Clic("botonFinal");
		Assert.Equal("ending", Escena);
	}

	[Fact]
	public void J18_PartidaGuardada()
	{
		Abrir(Escenas.Primera);
		// A fresh start gives a total of 200.
		Assert.Equal(200, Estado.puntuacionTotal);
		Estado.puntuacionTotal = 80;
		Estado.inversionTotal = 50;
		Estado.mundo2 = Estado.mundo3 = Estado.instruc = Estado.catalogo = Estado.acabado = true;
		// Saved values must come back after Reiniciar when Play loads, with exactly one
		// estadoJuego active and mundo1 true even though it was never set here.
		Estado.Guardar();
		Reiniciar();
		Abrir("Play");
		Engine.Frame();
		Assert.Single(Engine.ActiveObjects, o => o.name == "estadoJuego");
		Assert.Equal(80, Estado.puntuacionTotal);
		Assert.Equal(50, Estado.inversionTotal);
		Assert.True(Estado.mundo1 && Estado.mundo2 && Estado.mundo3 && Estado.instruc && Estado.catalogo && Estado.acabado);
	}
}
