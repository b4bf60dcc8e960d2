/*
 * Serializable snapshot of game progress; only the first world flag starts true, all the others
 * start false.
 */
using UnityEngine;

[System.Serializable]
class DatosAGuardar {

    public int puntuacionTotal;
    public int inversionTotal;
    public bool mundo1 = true;
    public bool mundo2;
    public bool mundo3;
    public bool instruc;
    public bool catalogo;
    public bool acabado;

    }
