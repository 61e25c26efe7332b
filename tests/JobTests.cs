/*
 * Tests the scripts through the scene that Example builds: each test taps objects by name, then
 * checks the score or timer Text, a component's state, or what was written to the console. The
 * constructor runs before every test and resets the shared state: it empties PlayerPrefs, names an
 * account so Play Games sign-in succeeds, and sends console output to a fresh StringWriter.
 * PlayerPrefs is static, so a record left by one scene is read by the next scene built in the same
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
    /// <summary>
    /// Holds everything printed during one test, so the asserts can look for the lines the stubs
    /// write.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests() {
        // Without this, values from an earlier test or from PlayerPrefs.txt would change the
        // starting score.
        PlayerPrefs.DeleteAll();
        // A non-empty name makes the stub's Authenticate succeed.
        Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "player");
        Console.SetOut(output);
    }

    static string Text(List<GameObject> scene, string name) {
        return Example.Find(scene, name).GetComponent<Text>().text;
    }

    [Fact]
    public void TapCountsAndSwapsSprite() {
        List<GameObject> scene = Example.BuildScene();
        GameObject clicker = Example.Find(scene, "clicker");
        ButtonScript buttonScript = clicker.GetComponent<ButtonScript>();
        Example.Tap(scene, "clicker", 1);
        Assert.Equal("1", Text(scene, "score"));
        // A full tap ends on OnMouseUp and leaves click_off showing; a lone OnMouseDown switches
        // the Image to click_on.
        Assert.Same(buttonScript.click_off, clicker.GetComponent<Image>().sprite);
        clicker.SendMessage("OnMouseDown");
        Assert.Same(buttonScript.click_on, clicker.GetComponent<Image>().sprite);
    }

    [Fact]
    public void NewSceneResumesFromRecord() {
        // The five taps in the first scene must carry over, so one more tap in a new scene shows 6
        // rather than 1.
        Example.Tap(Example.BuildScene(), "clicker", 5);
        List<GameObject> scene = Example.BuildScene();
        Example.Tap(scene, "clicker", 1);
        Assert.Equal("6", Text(scene, "score"));
    }

    [Fact]
    public void FirstMilestoneUnlocksItsAchievement() {
        List<GameObject> scene = Example.BuildScene();
        Example.Tap(scene, "clicker", 1000);
        Example.Tap(scene, "achievements", 1);
        // The trailing NewLine means this achievement must be the only one unlocked.
        Assert.Contains("Achievements: " + GPGSIds.achievement_labeled + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void LeaderboardShowsPostedScore() {
        List<GameObject> scene = Example.BuildScene();
        Example.Tap(scene, "clicker", 3);
        Example.Tap(scene, "leaderboard", 1);
        Assert.Contains("Leaderboard " + GPGSIds.leaderboard_top_stalker_fans + ": 3", output.ToString());
    }

    [Fact]
    public void ThousandTapsShowThreeAds() {
        Example.Tap(Example.BuildScene(), "clicker", 1000);
        // The Advertisement stub prints "Ad shown" only after Initialize, so this counts ads that
        // were really shown.
        Assert.Equal(3, output.ToString().Split(Environment.NewLine).Count(line => line.StartsWith("Ad shown")));
    }

    [Fact]
    public void MenuButtonGrowsWhilePressed() {
        GameObject button = Example.Find(Example.BuildScene(), "leaderboard");
        float koef = button.GetComponent<Buttons>().koef;
        button.SendMessage("OnMouseDown");
        // Expects a scale of 1 + koef while pressed, e.g. 1.1 for a koef of 0.1; the 5 is the
        // number of decimal places compared.
        Assert.Equal(1 + koef, button.transform.localScale.x, 5);
        button.SendMessage("OnMouseUp");
        Assert.Equal(1, button.transform.localScale.z, 5);
    }

    [Fact]
    public void SignInFailsWithoutAccountAndClickRetries() {
        // The stub records achievements only while signed in, so the 1000 taps made while signed
        // out leave the list empty even after the retried sign-in succeeds.
        Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", null);
        List<GameObject> scene = Example.BuildScene();
        Assert.Contains("Неудачно вошел", output.ToString());
        Example.Tap(scene, "clicker", 1000);
        Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "player");
        Example.Tap(scene, "achievements", 1);
        Assert.Contains("Вошел удачно", output.ToString());
        Assert.Contains("Achievements: " + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void TimerShowsTimeLeftUntil2021() {
        List<GameObject> scene = Example.BuildScene();
        string before = TimeLeft();
        Example.Tap(scene, "timer", 1);
        // Either clock reading is accepted because the timer may update on either side of it; e.g.
        // "3 DAYS 4:5:6", with no zero padding.
        Assert.Contains(Text(scene, "timer"), new[] { before, TimeLeft() });
    }

    static string TimeLeft() {
        TimeSpan left = new DateTime(2021, 1, 1) - DateTime.Now;
        return left.Days + " DAYS " + left.Hours + ":" + left.Minutes + ":" + left.Seconds;
    }
}
