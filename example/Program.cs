/*
 * Top-level statements stand in for the player: after a scene opens, each input line is one
 * command until input ends. "click name" and "enter trigger tag" each run one frame. "wait s" runs
 * s divided by FrameStep frames, rounded, so "wait 0.5" runs 30. "look" lists the active objects
 * with any TextMesh text.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Hace de Unity: abre la primera escena (o la que se nombra) y lee una orden por linea.
Escenas.Abrir(args.Length > 0 ? args[0] : Escenas.Primera);
string linea;
while ((linea = Console.ReadLine()) != null) {
	string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (partes.Length == 0) {
		continue;
	}
	float segundos;
	switch (partes[0]) {
		case "click" when partes.Length == 2:
			if (!Engine.Click(partes[1])) {
				Console.WriteLine("no active object " + partes[1]);
			}
			break;
		case "enter" when partes.Length == 3:
			if (!Engine.Enter(partes[1], partes[2])) {
				Console.WriteLine("no active trigger " + partes[1] + " or body tagged " + partes[2]);
			}
			break;
		// The invariant culture makes "0.5" parse the same on every machine.
		case "wait" when partes.Length == 2 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out segundos):
			Engine.Run(segundos);
			break;
		case "look":
			Console.WriteLine("[" + Application.loadedLevelName + "]");
			foreach (GameObject objeto in Engine.ActiveObjects) {
				TextMesh texto = objeto.GetComponent<TextMesh>();
				Console.WriteLine("  " + objeto.name + (texto != null ? ": " + texto.text : ""));
			}
			break;
		default:
			Console.WriteLine("unknown command: " + linea);
			break;
	}
}
