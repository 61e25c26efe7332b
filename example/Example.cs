// Does the engine's part for the scripts: builds their scene in code, sends Start and Update, and
// turns each line "NAME" or "NAME N" of standard input into N taps on that object.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
    public static List<GameObject> BuildScene() {
        GameObject playServices = new GameObject("PlayServices");
        playServices.AddComponent<PlayServicesConnect>();
        GameObject score = new GameObject("score");
        Text scoreText = score.AddComponent<Text>();
        GameObject clicker = new GameObject("clicker");
        clicker.AddComponent<Image>();
        ButtonScript buttonScript = clicker.AddComponent<ButtonScript>();
        buttonScript.click_on = new Sprite();
        buttonScript.click_off = new Sprite();
        buttonScript.score_txt = scoreText;
        GameObject achievements = new GameObject("achievements");
        achievements.AddComponent<Buttons>();
        GameObject leaderboard = new GameObject("leaderboard");
        leaderboard.AddComponent<Buttons>();
        GameObject timer = new GameObject("timer");
        timer.AddComponent<Text>();
        timer.AddComponent<timerScript>();

        // PlayServices comes first: PlayServicesConnect must activate Play Games before the others call Social.
        List<GameObject> scene = new List<GameObject> { playServices, score, clicker, achievements, leaderboard, timer };
        foreach (GameObject gameObject in scene) {
            gameObject.SendMessage("Start");
        }
        return scene;
    }

    // A name that is not in the scene taps nothing.
    public static void Tap(List<GameObject> scene, string name, int times) {
        GameObject target = Find(scene, name);
        for (int i = 0; target != null && i < times; i++) {
            target.SendMessage("OnMouseDown");
            Frame(scene);
            target.SendMessage("OnMouseUp");
            target.SendMessage("OnMouseUpAsButton");
            Frame(scene);
        }
    }

    public static GameObject Find(List<GameObject> scene, string name) {
        return scene.Find(gameObject => gameObject.name == name);
    }

    static void Frame(List<GameObject> scene) {
        foreach (GameObject gameObject in scene) {
            gameObject.SendMessage("Update");
        }
    }

    public static void Main() {
        List<GameObject> scene = BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0) {
                Tap(scene, words[0], words.Length > 1 ? int.Parse(words[1]) : 1);
            }
            Console.WriteLine("score " + Find(scene, "score").GetComponent<Text>().text + ", timer " + Find(scene, "timer").GetComponent<Text>().text);
        }
    }
}
