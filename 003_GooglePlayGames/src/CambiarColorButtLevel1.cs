/*
 * Recolours a level button's label once at start when the Menu object marks that level with 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambiarColorButtLevel1 : MonoBehaviour
{
    private Menu menu;
    private Text Texto;
    public int numerico;
    public Color color = new Color(0.2f, 0.3f, 0.4f, 0.5f);

    void Start()
    {
        Texto = GetComponent<Text>();
        // numerico is 1-based in the inspector, so level 1 reads element 0.
        numerico--;
        menu = GameObject.Find("Menu").GetComponent<Menu>();
        CambioColores();
    }

    // Colour the text when the level is finished
    void CambioColores()
    {
        if (menu.Nivelesterminaos[numerico] == 1)
        {
            Texto.color = color;
        }
    }
}
