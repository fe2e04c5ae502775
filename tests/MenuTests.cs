/*
 * These tests drive the example's host loop: Player.Main reads each click as an x and y pair from
 * standard input and writes every drawn control and engine call to standard output. The tests
 * capture that output, cut it into screens at the title label, and check each job: the layout, the
 * preference written, the scene loaded, the volume, the quality level, quitting, languages and the
 * store page. Console redirection and the AudioListener and Application statics are process-wide,
 * so each run resets them first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each job of the menu, run through the example's host loop with its clicks as standard input.
public class MenuTests
{
    /// <summary>
    /// Every screen starts with this label, so index 0 holds what came before the first screen and
    /// index 1 is the first screen.
    /// </summary>
    const string Title = "Label (490, 10, 300, 100) ";

    // Runs the player with the clicks; returns what it printed, split into screens at the title.
    static string[] Run(string clicks, params string[] args)
    {
        // Audio sets the volume and Exit sets the quit flag, so both are reset before each run.
        AudioListener.volume = 1;
        Application.quitCalled = false;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(clicks));
        Player.Main(args);
        return output.ToString().Split(Title);
    }

    [Fact]
    public void OpenMenu()
    {
        Assert.Equal(new[] { "", "AR Zombie Shooter Survival\nButton (1, 640, 300, 75) Say thank you, click here :)\n" +
            "Button (1, 1, 50, 50)\nButton (1, 51, 50, 50)\nButton (390, 200, 500, 100) New Game\n" +
            "Button (390, 285, 500, 100) Continue\nButton (390, 370, 500, 100) Options\nButton (390, 455, 500, 100) Exit\n" },
            Run(""));
    }

    [Fact]
    public void NewGame()
    {
        // The click at y 250 lands inside New Game (200 to 300) and not inside Continue (285 to
        // 385).
        Assert.EndsWith("PlayerPrefs.SetInt newgame 0\nSceneManager.LoadScene Level1\n", Run("640 250", "newgamelevelname=Level1")[1]);
    }

    [Fact]
    public void Continue()
    {
        Assert.EndsWith("PlayerPrefs.SetInt newgame 1\nSceneManager.LoadScene Level1\n", Run("640 340", "newgamelevelname=Level1")[1]);
    }

    [Fact]
    public void OptionsAndBack()
    {
        // The click at 640 420 hits Options (370 to 470) and the one at 640 690 hits Back (669 to
        // 719), giving the screens main, options, main.
        string[] screens = Run("640 420\n640 690");
        Assert.EndsWith("Button (540, 285, 200, 50) Audio\nButton (540, 335, 200, 50) Video\nButton (540, 669, 200, 50) Back\n", screens[2]);
        Assert.DoesNotContain("New Game", screens[2]);
        Assert.Contains("Button (390, 200, 500, 100) New Game", screens[3]);
    }

    [Fact]
    public void Audio()
    {
        // The slider spans x 390 to 890, so x 515 gives (515 - 390) / 500 = 0.25.
        string[] screens = Run("640 420\n640 310\n515 410\n640 690");
        Assert.EndsWith("Label (490, 260, 300, 100) Volume\nSlider (390, 360, 500, 100) 1\nButton (540, 669, 200, 50) Back\n", screens[3]);
        Assert.Equal(0.25f, AudioListener.volume);
        Assert.Contains("Slider (390, 360, 500, 100) 0.25", screens[4]);
        Assert.EndsWith("Video\nButton (540, 669, 200, 50) Back\n", screens[5]);
    }

    [Fact]
    public void Video()
    {
        // The click at y 435 falls in High (410 to 460), so the quality level is set to 3, printed
        // right after the video screen.
        string[] screens = Run("640 420\n640 360\n640 435\n640 690");
        Assert.EndsWith("Label (490, 160, 300, 100) Quality\nButton (540, 260, 200, 50) Very Low\n" +
            "Button (540, 310, 200, 50) Low\nButton (540, 360, 200, 50) Medium\nButton (540, 410, 200, 50) High\n" +
            "Button (540, 460, 200, 50) Very High\nButton (540, 510, 200, 50) Ultra\nButton (540, 669, 200, 50) Back\n" +
            "QualitySettings.SetQualityLevel 3 High\n", screens[3]);
        Assert.EndsWith("Video\nButton (540, 669, 200, 50) Back\n", screens[5]);
    }

    [Fact]
    public void ExitEndsThePlayer()
    {
        // Quitting ends the loop, so the second click is never read and no second screen is drawn.
        string[] screens = Run("640 520\n640 250", "newgamelevelname=Level1");
        Assert.Equal(2, screens.Length);
        Assert.EndsWith("Exit\nApplication.Quit\n", screens[1]);
    }

    [Fact]
    public void Languages()
    {
        // The click at 25 75 hits the lower square button (51 to 101) and the click at 25 25 hits
        // the upper one (1 to 51).
        string[] screens = Run("25 75\n25 25");
        Assert.StartsWith("Мобильный комплект шутера\n", screens[2]);
        Assert.Contains("Button (390, 200, 500, 100) Новая игра", screens[2]);
        Assert.StartsWith("FPS Kit Mobile\n", screens[3]);
        Assert.Contains("Button (390, 200, 500, 100) New Game", screens[3]);
    }

    [Fact]
    public void UnknownLanguageLeavesLabels()
    {
        string[] screens = Run("25 75\n25 25", "firstlang=fr");
        Assert.Equal(screens[2], screens[3]);
    }

    [Fact]
    public void SayThankYou()
    {
        // The click at 100 680 lies inside the thank-you button (1 to 301, 640 to 715).
        Assert.EndsWith("Application.OpenURL https://play.google.com/store/apps/details?id=" + Application.identifier + "\n", Run("100 680")[1]);
    }

    [Fact]
    public void StartOnOptions()
    {
        string screen = Run("", "ismainmenu=false")[1];
        Assert.EndsWith("Audio\nButton (540, 335, 200, 50) Video\nButton (540, 669, 200, 50) Back\n", screen);
        Assert.DoesNotContain("New Game", screen);
    }
}
