/*
 * Restores the graphics-quality toggles from the saved Graficas preference: Start reads the
 * integer, and Calidades switches on the one toggle that matches it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CalidadesPref : MonoBehaviour
{
    private int NivelCalidad;
    public Toggle Boton1;
    public Toggle Boton2;
    public Toggle Boton3;
    public Toggle Boton4;
    public Toggle Boton5;
    public Toggle Boton6;

    void Start()
    {
        // GetInt returns 0 when the key was never saved, so a first run turns on Boton1; values
        // outside 0 to 5 turn none on.
        NivelCalidad = PlayerPrefs.GetInt("Graficas");
        Calidades();
    }

    // Turn on the toggle that matches the saved quality level
    void Calidades()
    {
        if (NivelCalidad == 0)
        {
            Boton1.isOn = true;
        }
        else if (NivelCalidad == 1)
        {
            Boton2.isOn = true;
        }
        else if (NivelCalidad == 2)
        {
            Boton3.isOn = true;
        }
        else if (NivelCalidad == 3)
        {
            Boton4.isOn = true;
        }
        else if (NivelCalidad == 4)
        {
            Boton5.isOn = true;
        }
        else if (NivelCalidad == 5)
        {
            Boton6.isOn = true;
        }
    }
}
