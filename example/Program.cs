// Does the engine's part: loads the scene and sends Update frame after frame.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public static class Program
{
    /// <summary>
    /// Mimics a scene load: sets the level name, builds the UI control with both times and a
    /// GameEnd with fresh labels and an active button group.
    /// </summary>
    public static GameEnd LoadScene(string scene, float raceTime, float bestTime)
    {
        Application.loadedLevelName = scene;
        var ui = new Ace_IngameUiControl { currentRaceTime = raceTime, BestRaceTime = bestTime };
        var gameEnd = new GameEnd { finalTime = new Text(), bestTime = new Text(), buttonGroup = new GameObject() };
        // Awake goes first, so Ace_IngameUiControl.Static is set before GameEnd's Start runs.
        ui.SendMessage("Awake");
        gameEnd.SendMessage("Start");
        return gameEnd;
    }

    static void Main(string[] args)
    {
        int ads = 0;
        GameEnd.showAds += (sender, e) => Interlocked.Increment(ref ads);
        var gameEnd = LoadScene(args[0], float.Parse(args[1]), float.Parse(args[2]));
        // 75 frames of 20 ms span about 1.5 s, so calls delayed by a second can fire before the
        // results print.
        for (int frame = 0; frame < 75; frame++)
        {
            gameEnd.SendMessage("Update");
            Thread.Sleep(20);
        }
        Console.WriteLine("Race time: " + gameEnd.finalTime.text);
        Console.WriteLine("Best time: " + gameEnd.bestTime.text);
        Console.WriteLine("Buttons shown: " + gameEnd.buttonGroup.activeSelf);
        // Prints 0 if the level was never marked.
        Console.WriteLine(args[0] + " completed: " + PlayerPrefs.GetInt(args[0]));
        Console.WriteLine("Ads asked for: " + ads);
    }
}
