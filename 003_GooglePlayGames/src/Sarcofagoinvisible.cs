/*
 * Unlocks the sarcophagus achievement on Google Play Games when the player enters this trigger
 * while signed in; the result is ignored.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;

public class Sarcofagoinvisible : MonoBehaviour 
{
    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player" && Social.localUser.authenticated == true) 
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SARCOFAGO", 100.0f, (bool success) => {
            });
        }
    }
}
