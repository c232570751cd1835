/*
 * Stand-in for the device's Play Games services: signing in succeeds, and achievement progress,
 * increments, leaderboard scores and state slots are kept in memory where a run can read them.
 * A save meets a conflict when the slot holds data this client did not save or load last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Android
{
    public class AndroidClient : IPlayGamesClient
    {
        bool signedIn;
        public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        public readonly Dictionary<string, int> increments = new Dictionary<string, int>();
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public readonly Dictionary<int, byte[]> slots = new Dictionary<int, byte[]>();
        readonly Dictionary<int, byte[]> known = new Dictionary<int, byte[]>();

        public void Authenticate(Action<bool> callback) { signedIn = true; callback(true); }
        public bool IsAuthenticated() => signedIn;

        public void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            if (signedIn) progress[achievementID] = value;
            callback(signedIn);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (signedIn) increments[achievementID] = increments.GetValueOrDefault(achievementID) + steps;
            callback(signedIn);
        }

        public void SubmitScore(string board, long score, Action<bool> callback)
        {
            if (signedIn) scores[board] = score;
            callback(signedIn);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            if (!signedIn) { listener.OnStateSaved(false, slot); return; }
            if (slots.TryGetValue(slot, out var server) && !(known.TryGetValue(slot, out var seen) && seen.SequenceEqual(server)))
                data = listener.OnStateConflict(slot, data, server);
            slots[slot] = known[slot] = data;
            listener.OnStateSaved(true, slot);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            bool found = signedIn && slots.TryGetValue(slot, out _);
            if (found) known[slot] = slots[slot];
            listener.OnStateLoaded(found, slot, found ? slots[slot] : null);
        }
    }
}
