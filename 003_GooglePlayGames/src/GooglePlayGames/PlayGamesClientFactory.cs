/*
 * Returns a dummy games-service client when running inside the Unity editor and the Android client
 * in every other run, building a new one each call.
 */
using UnityEngine;

namespace GooglePlayGames
{
    class PlayGamesClientFactory
    {
        public PlayGamesClientFactory()
        {
        }

        internal static GooglePlayGames.BasicApi.IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // Application.isEditor is false in player builds, so builds on a device always take
            // the Android branch.
            if (Application.isEditor)
            {
                return new BasicApi.DummyClient();
            }
            else
            {
                return new GooglePlayGames.Android.AndroidClient();
            }
        }
	}
}
