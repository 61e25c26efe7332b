// Stand-in for Unity Ads: an ad shown is a line on the console.
using System;

namespace UnityEngine.Advertisements {
    public static class Advertisement {
        static string gameId;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) {
            Advertisement.gameId = gameId;
        }

        public static bool IsReady() {
            return gameId != null;
        }

        public static void Show() {
            Console.WriteLine(gameId == null ? "Ads are not initialised" : "Ad shown for game " + gameId);
        }
    }
}
