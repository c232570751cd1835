/*
 * Shows the banner registered under the key Anuncio_1, which Cosasdeinicio prepares.
 */
using UnityEngine;
using com.microeyes.admob;

public class Anuncio : MonoBehaviour
{
    void Start()
    {
        // Show the banner prepared at startup
        AdmobManager.ShowBanner("Anuncio_1");
    }
}
