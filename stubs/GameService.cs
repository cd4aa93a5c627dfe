// Stand-in for the game service: in memory, available and accepting sign-in unless a test's own
// call says otherwise. It "shows" a leaderboard or the achievements by logging what it holds.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameService {
    public static bool Available = true;
    public static bool AcceptsSignIn = true;

    private static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
    private static readonly SortedSet<string> achievements = new SortedSet<string>();

    public static void ReportScore(long aScore, string aLeaderboardID) {
        long best;
        if (!bestScores.TryGetValue(aLeaderboardID, out best) || aScore > best) {
            bestScores[aLeaderboardID] = aScore;
        }
    }

    public static void ShowLeaderboard(string aLeaderboardID) {
        long best;
        Debug.Log("Leaderboard " + aLeaderboardID + ": " + (bestScores.TryGetValue(aLeaderboardID, out best) ? best.ToString() : "no score"));
    }

    public static void UnlockAchievement(string aAchievementID) {
        achievements.Add(aAchievementID);
    }

    public static void ResetAchievements() {
        achievements.Clear();
    }

    public static void ShowAchievements() {
        Debug.Log("Achievements: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
    }
}
