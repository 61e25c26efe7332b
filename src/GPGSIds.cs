using System.Collections.Generic; // For using lists
/// <summary>
/// This file holds the constants for the ids of the leaderboards and achievements.
/// These are generated from the Google Play Developer Console.
/// For each Achievement or Leaderboard in the console, a 
/// constant will be generated in GPGSIds (this file) that can be referenced in your code.
/// I.E. GPGSIds.leaderboard_high_scores.
/// 
/// This file will be replaced every time the constants are generated so if you make 
/// changes here make them non destructive so that this file can be written over.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// ButtonScript declares its own copies of these ids with the same names and reports through
    /// those. Regenerating this file therefore does not change what ButtonScript sends, and both
    /// copies must be kept matching.
    /// </summary>
    public const string leaderboard_top_stalker_fans = "YOUR_LEADERBOARD_TOP_STALKER_FANS_ID";
    public const string achievement_labeled = "YOUR_ACHIEVEMENT_LABELED_ID";
    public const string achievement_ghost = "YOUR_ACHIEVEMENT_GHOST_ID";
    public const string achievement_sidorovich = "YOUR_ACHIEVEMENT_SIDOROVICH_ID";
    public const string achievement_maslina = "YOUR_ACHIEVEMENT_MASLINA_ID";
    public const string achievement_crazy_shooter = "YOUR_ACHIEVEMENT_CRAZY_SHOOTER_ID";
}
