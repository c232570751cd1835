/*
 * Stand-in for the rest of the Play Games plugin (a sign-in and achievements service).
 * PlayGamesPlatform becomes Social.Active on Activate and passes each call to the client that
 * PlayGamesClientFactory gives it.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; }
        public readonly IPlayGamesClient client;

        PlayGamesPlatform(IPlayGamesClient client) { this.client = client; }

        public static PlayGamesPlatform Activate()
        {
            Instance = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;
        public bool authenticated => client.IsAuthenticated();
        public void Authenticate(Action<bool> callback) => client.Authenticate(callback);
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => client.ReportProgress(achievementID, progress, callback);
        public void ReportScore(long score, string board, Action<bool> callback) => client.SubmitScore(board, score, callback);
        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) => client.IncrementAchievement(achievementID, steps, callback);
        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener) => client.UpdateState(slot, data, listener);
        public void LoadState(int slot, OnStateLoadedListener listener) => client.LoadState(slot, listener);
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface OnStateLoadedListener
    {
        void OnStateLoaded(bool success, int slot, byte[] data);
        byte[] OnStateConflict(int slot, byte[] localData, byte[] serverData);
        void OnStateSaved(bool success, int slot);
    }

    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void IncrementAchievement(string achievementID, int steps, Action<bool> callback);
        void SubmitScore(string board, long score, Action<bool> callback);
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
        void LoadState(int slot, OnStateLoadedListener listener);
    }

    /// <summary>The editor's client: signs nobody in and answers false.</summary>
    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback) => callback(false);
        public bool IsAuthenticated() => false;
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) => callback(false);
        public void SubmitScore(string board, long score, Action<bool> callback) => callback(false);
        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener) => listener.OnStateSaved(false, slot);
        public void LoadState(int slot, OnStateLoadedListener listener) => listener.OnStateLoaded(false, slot, null);
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}
