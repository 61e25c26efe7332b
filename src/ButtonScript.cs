/*
 * Runs a tap counter. Each press of this object raises a saved total and a per-load count. Each
 * frame, Update saves a new record to PlayerPrefs and shows the stored record. While signed in to
 * the social platform, it also unlocks milestone achievements and posts the total to a
 * leaderboard. Ads are initialised on a tap and shown from Update at count thresholds. OnMouseDown
 * and Update share the counters only through fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

using System.Collections.Generic;                               // C# List class
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ButtonScript : MonoBehaviour {
    public Sprite click_on;
    public Sprite click_off;
    
    public Text score_txt;
    /// <summary>
    /// Running total, seeded from the saved record in Start, so it carries across sessions.
    /// </summary>
    int score;
    /// <summary>
    /// Taps made since this component loaded; starts at zero.
    /// </summary>
    int rt_score;
    /// <summary>
    /// Gate that keeps one multiple of 500 to one ad while the score stays on it across many
    /// frames.
    /// </summary>
    bool adv = true;
    bool rt_adv = true;
    bool ads_initialized;

    public const string leaderboard_top_stalker_fans = "YOUR_LEADERBOARD_TOP_STALKER_FANS_ID";
    public const string achievement_labeled = "YOUR_ACHIEVEMENT_LABELED_ID";
    public const string achievement_sidorovich = "YOUR_ACHIEVEMENT_SIDOROVICH_ID";
    public const string achievement_ghost = "YOUR_ACHIEVEMENT_GHOST_ID";
    public const string achievement_crazy_shooter = "YOUR_ACHIEVEMENT_CRAZY_SHOOTER_ID";
    public const string achievement_maslina = "YOUR_ACHIEVEMENT_MASLINA_ID";
    static Action<bool> na;
    static Action<bool> nb;

    void Start() {
        score = PlayerPrefs.GetInt("Record");
    }

    void OnMouseDown() {
        GetComponent<Image>().sprite = click_on;
        score++;
        
        rt_score++;

        // Ads are initialised once, on the first tap where they are supported. Until then
        // ads_initialized stays false and every tap retries.
        if (ads_initialized == false) {
            if (UnityEngine.Advertisements.Advertisement.isSupported) {
                UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
                ads_initialized = true;
            }
        }
    }

    void OnMouseUp() {
        GetComponent<Image>().sprite = click_off;
    }

    void Update() {
        // Shows the record as stored before this frame's save below, so the label trails a new
        // record by one frame.
        score_txt.text = PlayerPrefs.GetInt("Record").ToString();
        if (PlayerPrefs.GetInt("Record") < score) {
            PlayerPrefs.SetInt("Record", score);
        }


        if (Social.localUser.authenticated) {
            // Unlocks only once the flag set by the switch further down exists. At 999 a tap gives
            // 1000: that frame finds no flag and then sets it; the next frame, score still 1000,
            // unlocks.
            switch (score) {
                case 1000:
                    if (PlayerPrefs.GetString("Score1000") == "success") {
                        UnlockAchievement(achievement_labeled);
                    }
                    break;
                case 10000:
                    if (PlayerPrefs.GetString("Score10000") == "success") {
                        UnlockAchievement(achievement_sidorovich);
                    }
                    break;
                case 50000:
                    if (PlayerPrefs.GetString("Score50000") == "success") {
                        UnlockAchievement(achievement_ghost);
                    }
                    break;
                case 100000:
                    if (PlayerPrefs.GetString("Score100000") == "success") {
                        UnlockAchievement(achievement_crazy_shooter);
                    }
                    break;
                case 1000000:
                    if (PlayerPrefs.GetString("Score1000000") == "success") {
                        UnlockAchievement(achievement_maslina);
                    }
                    break;
                default:
                    break;
            }

            // Reports the total on every frame while signed in.
            PostScore(leaderboard_top_stalker_fans);
        }

        
        switch (score) {
            case 1000:
                PlayerPrefs.SetString("Score1000", "success");
                break;
            case 10000:
                PlayerPrefs.SetString("Score10000", "success");
                break;
            case 50000:
                PlayerPrefs.SetString("Score50000", "success");
                break;
            case 100000:
                PlayerPrefs.SetString("Score100000", "success");
                break;
            case 1000000:
                PlayerPrefs.SetString("Score1000000", "success");
                break;
            default:
                break;
        }

		// Example: score 1000 shows an ad and clears adv; a tap to 1001 sets adv again, so 1500
		// can show the next one.
		if (Advertisement.IsReady() && score % 500 == 0 && score != 0 && adv) {
			adv = false;
			Advertisement.Show();
		}
		if (score % 500 != 0 && adv == false) {
			adv = true;
		}
		
		// rt_adv is never set back to true in this code, so this ad fires at most once per
		// component lifetime, at the 50th tap.
		if (rt_score % 50 == 0 && rt_adv == true && rt_score != 0) {
			rt_adv = false;
			Advertisement.Show();
		}
    }


    /// <summary>
    /// Reports 100 percent progress, which unlocks the achievement; the callback ignores the
    /// result.
    /// </summary>
    void UnlockAchievement(string id) {
        Social.ReportProgress(id, 100.0, (bool success) => {
        });
    }

    void PostScore(string id) {
        Social.ReportScore(score, id, (bool success) => {
        });
    }
}
