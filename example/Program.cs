// Plays the engine's part from the console: builds each level's objects in code, runs frames of 0.1 s
// and sends taps. Commands, one a line: "wait SECONDS" and "tap N".
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Runs the game's scripts from the console in place of the engine. Main fixes each frame at 0.1 s,
/// loads level 0 and then reads commands. "wait" runs whole frames, and "tap" sends OnMouseDown to
/// an object numbered in the last listing. After every command, LoadLevelIfChanged rebuilds the
/// scene if a script changed Application.loadedLevel; otherwise Print lists the active objects
/// again. Frame sends Start once per object, tracked in started, and then sends Update to each
/// active object.
/// </summary>
public static class Program
{
    /// <summary>
    /// Starts at -1 so that the first LoadLevelIfChanged call differs from loadedLevel 0 and builds
    /// the menu.
    /// </summary>
    static int level = -1;
    static List<GameObject> started = new List<GameObject>();
    /// <summary>
    /// Numbering from the last Print: tap N picks listed[N - 1], so the numbers hold only until the
    /// next listing.
    /// </summary>
    static List<GameObject> listed = new List<GameObject>();

    public static void Main () {
        Time.deltaTime = 0.1F;
        Application.LoadLevel(0);
        LoadLevelIfChanged();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            double seconds;
            int number;
            if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
                // The frame count is rounded: "wait 1.5" gives 15 frames, and "wait 0.04" gives
                // none.
                for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) Frame();
            }
            if (words.Length == 2 && words[0] == "tap" && int.TryParse(words[1], out number) && number >= 1 && number <= listed.Count) {
                listed[number - 1].SendMessage("OnMouseDown");
            }
            // Every line, even one that matched no command, ends in a listing. LoadLevelIfChanged
            // prints by itself when it rebuilds, so Print runs only otherwise.
            if (!LoadLevelIfChanged()) Print();
        }
    }

    static void Frame () {
        // Both loops walk a copy because scripts add and remove scene objects inside Start and
        // Update. Start also reaches inactive objects; Update reaches only active ones.
        foreach (GameObject obj in GameObject.scene.ToArray()) {
            if (!started.Contains(obj)) {
                started.Add(obj);
                obj.SendMessage("Start");
            }
        }
        foreach (GameObject obj in GameObject.scene.ToArray()) {
            if (obj.activeSelf) obj.SendMessage("Update");
        }
    }

    static GameObject Add (string name) {
        GameObject obj = new GameObject(name);
        GameObject.scene.Add(obj);
        return obj;
    }

    // Empties the scene and creates the objects that the level's scene holds.
    static bool LoadLevelIfChanged () {
        if (Application.loadedLevel == level) return false;
        level = Application.loadedLevel;
        GameObject.scene.Clear();
        started.Clear();
        if (level == 0) {
            Add("Ads").AddComponent<AdScript>();
            Add("ClassicButton").AddComponent<MenuButtonScript>();
            Add("GrafittiButton").AddComponent<MenuButtonScript>();
            Add("MetalButton").AddComponent<MenuButtonScript>();
        } else {
            GameObject score = Add("Score");
            score.transform.position = new Vector3(0.05F, 0.95F, 0);
            score.AddComponent<GUIText>();
            score.AddComponent<ScoreScript>();
            GameObject gameOver = Add("GameOver");
            // Inactive, so it is neither updated nor listed until a script activates it.
            gameOver.SetActive(false);
            Add("RestartButton").AddComponent<MenuButtonScript>().play = false;
            // Made with new rather than Add, so this template stays out of the scene and is never
            // listed, started or updated. GameController gets its transform to copy from.
            GameObject button = new GameObject("Button");
            button.AddComponent<Renderer>();
            ButtonScript buttonScript = button.AddComponent<ButtonScript>();
            buttonScript.twoSec = new Material("twoSec");
            buttonScript.oneSec = new Material("oneSec");
            GameController controller = Add("GameController").AddComponent<GameController>();
            controller.button = button.transform;
            controller.scoreObj = score.transform;
            controller.gameOverText = gameOver;
        }
        Frame();
        Print();
        return true;
    }

    static void Print () {
        Console.WriteLine("level " + level);
        listed = GameObject.scene.FindAll(obj => obj.activeSelf);
        for (int i = 0; i < listed.Count; i++) {
            GameObject obj = listed[i];
            Vector3 p = obj.transform.position;
            string line = string.Format(CultureInfo.InvariantCulture, "{0}. {1} ({2}, {3}, {4})", i + 1, obj.name, p.x, p.y, p.z);
            GUIText text = obj.GetComponent<GUIText>();
            Renderer renderer = obj.GetComponent<Renderer>();
            if (text != null) line += " " + text.text;
            else if (renderer != null && renderer.material != null) line += " " + renderer.material.name;
            Console.WriteLine(line);
        }
    }
}
