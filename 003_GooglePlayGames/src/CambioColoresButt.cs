/*
 * Styles a level button's label at start from the Menu object's per-level state: 1 gives color1; 0
 * gives color2 and replaces the text with Blocked; 2 gives color3; any other value leaves the
 * label unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioColoresButt : MonoBehaviour
{
    private Menu menu;
    private Text Texto;
    public int numerico;
    public Color color1 = new Color(0.2f, 0.3f, 0.4f, 0.5f);
    public Color color2 = new Color(0.2f, 0.3f, 0.4f, 0.5f);
    public Color color3 = new Color(0.2f, 0.3f, 0.4f, 0.5f);

    void Start()
    {
        Texto = GetComponent<Text>();
        // Converts the 1-based inspector number to an index, so level 3 reads element 2.
        numerico--;
        menu = GameObject.Find("Menu").GetComponent<Menu>();
        CambioColores();
    }

    // Colour the text according to the level state
    void CambioColores()
    {
        if (menu.Nivelesterminaos[numerico] == 1)
        {
            Texto.color = color1;
        }
        if (menu.Nivelesterminaos[numerico] == 0)
        {
            Texto.color = color2;
            Texto.text = "Blocked";
        }
        if (menu.Nivelesterminaos[numerico] == 2)
        {
            Texto.color = color3;
        }
    }
}
