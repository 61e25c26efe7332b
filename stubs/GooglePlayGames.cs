// Stand-in for Google Play Games: one signed-in player's achievements and best scores, kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
        readonly List<string> unlocked = new List<string>();
        readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

        public static void Activate() {
            Social.Active = new PlayGamesPlatform();
        }

        public ILocalUser localUser => this;

        public bool authenticated { get; private set; }

        // Signs in the device's Google account, which PLAY_GAMES_ACCOUNT names; a device without one fails.
        public void Authenticate(Action<bool> callback) {
            authenticated = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PLAY_GAMES_ACCOUNT"));
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            if (authenticated && progress >= 100 && !unlocked.Contains(achievementID)) {
                unlocked.Add(achievementID);
            }
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback) {
            if (authenticated && (!bestScores.TryGetValue(board, out long best) || score > best)) {
                bestScores[board] = score;
            }
            callback(authenticated);
        }

        public void ShowAchievementsUI() {
            if (authenticated) {
                // Prints the unlocked IDs to the console; the real platform opens its own
                // achievements screen instead.
                Console.WriteLine("Achievements: " + string.Join(" ", unlocked));
            }
        }

        public void ShowLeaderboardUI() {
            if (authenticated) {
                foreach (KeyValuePair<string, long> board in bestScores) {
                    Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
                }
            }
        }
    }
}

namespace GooglePlayGames.BasicApi { }

namespace GooglePlayGames.BasicApi.SavedGame { }
