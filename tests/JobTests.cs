/*
 * Tests the game scripts by calling Start, Update and OnMouseDown by hand, without a frame loop.
 * The constructor resets the shared statics before each test. Button and Controller build the same
 * objects that Program builds for a game level, all outside the scene. The scene checks therefore
 * count only what the scripts themselves add or remove. Each test covers one behavior: ads,
 * spawning, the countdown, taps, game over, the score label and the menu buttons.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics (gameOver, score, the scene), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this runs before every test. loadedLevel -1 makes
    /// any load visible as a change.
    /// </summary>
    public JobTests () {
        GameObject.scene.Clear();
        GameController.gameOver = false;
        ScoreScript.score = 0;
        Application.loadedLevel = -1;
        Time.deltaTime = 0.1F;
    }

    static GameObject Button () {
        GameObject button = new GameObject("Button");
        button.AddComponent<Renderer>();
        ButtonScript script = button.AddComponent<ButtonScript>();
        script.twoSec = new Material("twoSec");
        script.oneSec = new Material("oneSec");
        return button;
    }

    static GameController Controller () {
        GameController controller = new GameObject("GameController").AddComponent<GameController>();
        // The template button stays out of the scene, so a spawned copy is the only object there.
        controller.button = Button().transform;
        controller.scoreObj = new GameObject("Score").transform;
        controller.gameOverText = new GameObject("GameOver");
        controller.gameOverText.SetActive(false);
        return controller;
    }

    [Fact]
    public void AdIsShownOnlyOnTheFirstFrame () {
        // The AdBuddiz stub reports only through the console, so output is captured here and
        // restored before the assertion.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        AdScript ad = new GameObject("Ads").AddComponent<AdScript>();
        ad.Start();
        ad.Update();
        ad.Update();
        Console.SetOut(console);
        // Two Updates after Start still show the ad once.
        string[] expected = { "AdBuddiz: publisher key set to YOUR_ADBUDDIZ_PUBLISHER_KEY", "AdBuddiz: ads cached", "AdBuddiz: ad shown" };
        Assert.Equal(expected, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void SpawnPutsATurnedCopyOnTheGridAndReloadsTheCountdown () {
        GameController controller = Controller();
        controller.timer = 95;
        controller.Update();
        // Single passes because Update adds exactly one copy, the clone of the template.
        GameObject spawned = Assert.Single(GameObject.scene);
        Assert.Equal("Button(Clone)", spawned.name);
        Assert.InRange(spawned.transform.position.x, -7, 7);
        Assert.Equal(0, spawned.transform.position.y);
        Assert.InRange(spawned.transform.position.z, -4, 4);
        Assert.Equal(180, spawned.transform.rotation.eulerAngles.y);
        Assert.Equal(2, controller.timeToSpawn);
        Assert.Equal(0.4F, controller.timeToSpawnReset);
    }

    [Fact]
    public void SpawnIntervalFollowsTheTimersTier () {
        GameController controller = Controller();
        // At timer 25, the first Update spawns and sets the interval to 1.5. At timer 3, the
        // still-running countdown blocks a second spawn until timeToSpawn is forced to 0. Then a
        // spawn reloads the countdown to 1.5.
        controller.timer = 25;
        controller.Update();
        Assert.Equal(1.5F, controller.timeToSpawnReset);
        controller.timer = 3;
        controller.Update();
        Assert.Single(GameObject.scene);
        controller.timeToSpawn = 0;
        controller.Update();
        Assert.Equal(2, GameObject.scene.Count);
        Assert.Equal(1.5F, controller.timeToSpawnReset);
        Assert.Equal(1.5F, controller.timeToSpawn);
    }

    [Fact]
    public void CountdownTurnsTwoSecThenOneSecAndEndsTheGame () {
        GameObject button = Button();
        GameObject.scene.Add(button);
        ButtonScript script = button.GetComponent<ButtonScript>();
        // With a whole second per Update, the first call shows twoSec and the second shows oneSec.
        // The third sets gameOver and removes the button from the scene.
        Time.deltaTime = 1;
        script.Update();
        Assert.Equal("twoSec", button.GetComponent<Renderer>().material.name);
        script.Update();
        Assert.Equal("oneSec", button.GetComponent<Renderer>().material.name);
        Assert.False(GameController.gameOver);
        script.Update();
        Assert.True(GameController.gameOver);
        Assert.Empty(GameObject.scene);
    }

    [Fact]
    public void TapScoresAndRemovesTheButtonUntilGameOver () {
        GameObject first = Button();
        GameObject second = Button();
        GameObject.scene.Add(first);
        GameObject.scene.Add(second);
        first.GetComponent<ButtonScript>().OnMouseDown();
        Assert.Equal(1, ScoreScript.score);
        Assert.Equal(new[] { second }, GameObject.scene);
        // Once the game is over, a tap neither scores nor removes the button.
        GameController.gameOver = true;
        second.GetComponent<ButtonScript>().OnMouseDown();
        Assert.Equal(1, ScoreScript.score);
        Assert.Equal(new[] { second }, GameObject.scene);
    }

    [Fact]
    public void GameOverShowsTheTextMovesTheScoreAndSpawnsNothing () {
        GameController controller = Controller();
        controller.scoreObj.position = new Vector3(0.05F, 0.95F, 0);
        GameController.gameOver = true;
        controller.Update();
        Assert.True(controller.gameOverText.activeSelf);
        // Compares the stub Vector3 by its field values, so the exact float literals must match.
        Assert.Equal(new Vector3(0.5F, 0.15F, 0), controller.scoreObj.position);
        Assert.Empty(GameObject.scene);
    }

    [Fact]
    public void ScoreLabelShowsTheScore () {
        GameObject label = new GameObject("Score");
        label.AddComponent<GUIText>();
        ScoreScript.score = 7;
        label.AddComponent<ScoreScript>().Update();
        Assert.Equal("Score: 7", label.GetComponent<GUIText>().text);
    }

    [Fact]
    public void ThemeButtonsLoadTheirLevels () {
        // A name that is none of the three themes, such as OtherButton, also loads level 3.
        string[] names = { "ClassicButton", "GrafittiButton", "MetalButton", "OtherButton" };
        int[] levels = { 1, 2, 3, 3 };
        for (int i = 0; i < names.Length; i++) {
            new GameObject(names[i]).AddComponent<MenuButtonScript>().OnMouseDown();
            Assert.Equal(levels[i], Application.loadedLevel);
        }
    }

    [Fact]
    public void RestartClearsTheGameAndLoadsTheMenu () {
        MenuButtonScript restart = new GameObject("RestartButton").AddComponent<MenuButtonScript>();
        // play false makes this a restart button, which resets gameOver and score and returns to
        // level 0.
        restart.play = false;
        GameController.gameOver = true;
        ScoreScript.score = 5;
        restart.OnMouseDown();
        Assert.False(GameController.gameOver);
        Assert.Equal(0, ScoreScript.score);
        Assert.Equal(0, Application.loadedLevel);
    }
}
