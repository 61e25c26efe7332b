/*
 * At scene start, makes Google Play Games the active Social platform and starts sign-in, logging
 * only whether it succeeded. Social calls in the other scripts go through this platform once
 * Activate has run.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System.Collections.Generic;                               // C# List class
using UnityEngine.SceneManagement;

public class PlayServicesConnect : MonoBehaviour {
    static Action<bool> ne;

    void Start() {
        PlayGamesPlatform.Activate();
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

    void Update() {

    }
}
