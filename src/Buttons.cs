/*
 * Makes a button grow by koef on every axis while pressed and shrink back on release. A completed
 * click signs the user in to the social platform if needed. It then opens the achievements or
 * leaderboard screen chosen by the GameObject's name.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System.Collections.Generic;                               // C# List class
using UnityEngine.SceneManagement;

public class Buttons : MonoBehaviour {
    public float koef = 0.05f;
    
    static Action<bool> my;
    
    void Start() {
        
    }

    void Update() {

    }

    void OnMouseDown() {
        transform.localScale = new Vector3(transform.localScale.x + koef, transform.localScale.y + koef, transform.localScale.z + koef);
    }

    void OnMouseUp() {
        transform.localScale = new Vector3(transform.localScale.x - koef, transform.localScale.y - koef, transform.localScale.z - koef);
    }

    /// <summary>
    /// Runs only when the release happens over the same collider that was pressed. The UI call
    /// below does not wait for the sign-in callback.
    /// </summary>
    void OnMouseUpAsButton() {
        if (!Social.localUser.authenticated) {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    print("Вошел удачно");
                }
                else
                {
                    print("Неудачно вошел");
                }
            });
        }

        switch (gameObject.name) {
            case "achievements":
                Social.ShowAchievementsUI();
                break;
            case "leaderboard":
                Social.ShowLeaderboardUI();
                break;
            default:
                break;
        }
    }


}
