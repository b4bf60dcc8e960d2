using UnityEngine;
using System.IO;
using System.Text.Json;

/// <summary>
/// Estado del juego que leen los scripts. Cada escena tiene uno: el primero sigue entre escenas y
/// lee lo guardado; las copias siguientes se destruyen.
/// </summary>
public class estadoJuego : MonoBehaviour {

	public static estadoJuego estadojuego;

	// Sin partida guardada se empieza con 200 de ahorros, lo que devuelven menuPrincipalBoton y Puntos.
	public int puntuacionTotal = 200;
	public int inversionTotal;
	public bool mundo1 = true;
	public bool mundo2;
	public bool mundo3;
	public bool instruc;
	public bool catalogo;
	public bool acabado;
	public bool pausa;

	private static JsonSerializerOptions opciones = new JsonSerializerOptions { IncludeFields = true };
	private string rutaArchivo;

	void Awake () {
		rutaArchivo = Application.persistentDataPath + "/datos.json";
		if (estadojuego == null)
		{
			estadojuego = this;
			DontDestroyOnLoad(gameObject);
			Cargar();
		}
		else if (estadojuego != this)
		{
			Destroy(gameObject);
		}
	}

	public void Guardar()
	{
		DatosAGuardar datos = new DatosAGuardar();
		datos.puntuacionTotal = puntuacionTotal;
		datos.inversionTotal = inversionTotal;
		datos.mundo1 = mundo1;
		datos.mundo2 = mundo2;
		datos.mundo3 = mundo3;
		datos.instruc = instruc;
		datos.catalogo = catalogo;
		datos.acabado = acabado;
		File.WriteAllText(rutaArchivo, JsonSerializer.Serialize(datos, opciones));
	}

	void Cargar()
	{
		if (File.Exists(rutaArchivo))
		{
			DatosAGuardar datos = JsonSerializer.Deserialize<DatosAGuardar>(File.ReadAllText(rutaArchivo), opciones);
			puntuacionTotal = datos.puntuacionTotal;
			inversionTotal = datos.inversionTotal;
			mundo1 = datos.mundo1;
			mundo2 = datos.mundo2;
			mundo3 = datos.mundo3;
			instruc = datos.instruc;
			catalogo = datos.catalogo;
			acabado = datos.acabado;
		}
	}
}
