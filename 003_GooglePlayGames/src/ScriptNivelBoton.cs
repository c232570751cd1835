/*
 * Level buttons call EntrarNivel with a level number starting at 1; the coroutine turns it into an
 * index into the menu's Nivelesterminaos array.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class ScriptNivelBoton : MonoBehaviour {
    // Este script es necesario en los botones del menu principal (Que te llevan a niveles del juego)
    Menu menu;
    public int numero2;

    private void Start() {
        // Needs a GameObject named exactly Menu; Find returns null otherwise, and Start then
        // throws.
        menu = GameObject.Find("Menu").GetComponent<Menu>();
    }

    public void EntrarNivel(int numero) {
        StartCoroutine(CambioDeNivel(numero));
    }
    IEnumerator CambioDeNivel(int numero) {
        // Level 1 maps to index 0, level 3 to index 2.
        numero2 = numero - 1;

        // Only a level whose entry is nonzero is loaded, a second after the press.
        if (menu.Nivelesterminaos[numero2] != 0) {
            yield return new WaitForSeconds(1f);
            SceneManager.LoadScene(numero);
        }
    }
}
