/*
 * Loads a scene via Program.LoadScene, sends GameEnd Update messages and checks its time labels,
 * button group, saved level flag and delayed ad request.
 */
using System.Threading;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class GameEndTests
{
    [Fact]
    public void FrameShowsRaceAndBestTime()
    {
        // 83.25 s reads as 1 min 23 s 250 ms, and 80.5 s as 1 min 20 s 500 ms.
        var gameEnd = Program.LoadScene("Desert", 83.25f, 80.5f);
        gameEnd.SendMessage("Update");
        Assert.Equal("1M:  23S:  250Ms", gameEnd.finalTime.text);
        Assert.Equal("1M:  20S:  500Ms", gameEnd.bestTime.text);
    }

    [Fact]
    public void FrameShowsButtonsAndCompletesLevel()
    {
        var gameEnd = Program.LoadScene("Forest", 10, 9);
        Assert.False(gameEnd.buttonGroup.activeSelf);
        gameEnd.SendMessage("Update");
        Assert.True(gameEnd.buttonGroup.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Forest"));
    }

    [Fact]
    public void AdIsAskedForASecondAfterFrame()
    {
        int ads = 0;
        GameEnd.showAds += (sender, e) => Interlocked.Increment(ref ads);
        var gameEnd = Program.LoadScene("Snow", 10, 9);
        Assert.Same(gameEnd, GameEnd.Static);
        gameEnd.SendMessage("Update");
        // The sleeps bracket a one-second delay: no ad at 0.5 s, at least one by 1.5 s, and none
        // more after a second Update.
        Thread.Sleep(500);
        Assert.Equal(0, ads);
        Thread.Sleep(1000);
        int shown = ads;
        Assert.True(shown > 0);
        gameEnd.SendMessage("Update");
        Thread.Sleep(1500);
        Assert.Equal(shown, ads);
    }
}
