/*
 * Pasarnivel sets every level key below NumeroNiveles to 1 and key NumeroNiveles to 2; with 3,
 * keys 0 to 2 get 1 and key 3 gets 2.
 */
using UnityEngine;

public class PasadorDeNivel : MonoBehaviour
{
    public int NumeroNiveles;

    public void Pasarnivel()
    {
        for (int i = 0; i < (NumeroNiveles); i++ ) 
        {
            PlayerPrefs.SetInt("SavedLevel"+i, 1);
            // Each pass's 2 is overwritten with 1 by the next pass, so only the last key keeps 2.
            PlayerPrefs.SetInt("SavedLevel"+(i+1), 2);
        }
    }
}
