/*
 * Saves and loads one byte array through the games platform's state slots and acts as its own
 * listener for the results. SaveToCloud uploads mySaveState only while the local user is signed
 * in. When the saved copies disagree, the platform receives whatever the Conflicto field holds.
 */
using UnityEngine;
using UnityEngine.UI;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

using UnityEngine.SocialPlatforms;

public class SaveCloud : GooglePlayGames.BasicApi.OnStateLoadedListener {

    // conflicto: Sirve para decidir en caso de conflicto (Dos saves diferentes por ejemplo)
    public byte[] Conflicto;
    public Text texto;

    public byte[] mySaveState;

    public void SaveProgress() {
        SaveToCloud();
    }

    void SaveToCloud() {
        if (Social.localUser.authenticated) {
            ((PlayGamesPlatform)Social.Active).UpdateState(0, mySaveState, this);
        }
    }

    public void OnStateSaved(bool success, int slot) {
    }

    public void Load() {

        LoadState();

    }

    void LoadState() {

        // Slot 0 is also the slot SaveToCloud writes, so a load reads back what a save wrote.
        ((PlayGamesPlatform)Social.Active).LoadState(0, this);
    }

    public void OnStateLoaded(bool success, int slot,byte[] data) {
        if (success) {
            mySaveState = data;
        }
    }

    public byte[] OnStateConflict(int slot,byte[] local,byte[] server) {
        // Both the local and the server bytes are ignored; the result is Conflicto as set
        // beforehand, or null if it was never set.
        return Conflicto;
    }
}
