/*
 * Drives the game end to end through Play: each test sends the host text commands with Do, then
 * checks what was printed, scene objects, PlayerPrefs or Application state. Host.Start runs again
 * where a test needs a fresh start before the next menu click. Walking tests lean on
 * WalkToNextAnimal's timings, and quiz tests answer through AnswerAll, which picks buttons by
 * matching the correct answer text. Play gives each test its own PlayerPrefs file and turns off
 * parallel runs, since the engine stubs hold static state.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/DESIGN.md, through the host's scenes and commands.</summary>
public class JobTests : Play
{
    [Fact]
    public void J01_MainMenuLoadsScenesOpensTheAddressAndQuits()
    {
        Assert.Contains("scene GameScene", Do("click Play", "show"));
        Host.Start();
        Assert.Contains("scene Quiz", Do("click Quiz", "show"));
        Host.Start();
        Assert.Contains("open https://www.google.com", Do("click RateUs"));
        Do("click Quit");
        // The stub's Quit only prints and sets this flag, so the flag shows the Quit button
        // reached it.
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void J02_SettingsChangeAndRestore()
    {
        List<Sound> sounds = Find<AudioManager>("AudioManager").sounds;
        Assert.Contains("screen 1920x1080 fullscreen", Do("click Restore", "show"));
        // Resolution option 2 is expected to give 800x600 windowed, and quality index 0 to be kept
        // as given.
        string shown = Do("select Quality 0", "select Resolution 2", "slide Volume 0.3", "show");
        Assert.Contains("screen 800x600 windowed, quality 0", shown);
        Assert.Contains("WindowMode: Windowed", shown);
        // The slider at 0.3 changes the bear's source, but background music must stay at 1.
        Assert.Equal(0.3f, sounds.Find(s => s.name == "bear").source.volume);
        Assert.Equal(1f, sounds.Find(s => s.name == "background").source.volume);

        shown = Do("click Restore", "show");
        Assert.Contains("screen 1920x1080 fullscreen, quality 2", shown);
        Assert.Contains("WindowMode: Fullscreen", shown);
        Assert.Equal(1f, sounds.Find(s => s.name == "bear").source.volume);
    }

    [Fact]
    public void J03_BackgroundMusicLoopsOnInTheNextScene()
    {
        Assert.Contains("sound background", Do("click Play", "wait 61"));
        Assert.Contains("scene GameScene", Do("show"));
    }

    [Fact]
    public void J04_WalkingGoesWhereThePlayerFacesFasterWithShiftAndLandsOnTheGround()
    {
        // Mouse X 9 and back to 0 turns the player to face +X (90 degrees, as J05 checks), so one
        // second forward should cover about 11 units along X and none along Z.
        Do("click Play", "axis Mouse X 9", "axis Mouse X 0", "axis Vertical 1", "wait 1");
        Transform player = GameObject.Find("Player").transform;
        Assert.InRange(player.position.x, 10.5f, 11.5f);
        Assert.InRange(player.position.z, -0.1f, 0.1f);
        Do("hold LeftShift", "wait 1", "axis Vertical 0");
        // One more second with LeftShift must reach 25.5 to 27, so about 14 to 16.5 units in that
        // second, faster than plain walking.
        Assert.InRange(player.position.x, 25.5f, 27f);

        player.position = new Vector3(0, 5, 0);
        Do("wait 2");
        Assert.Equal(0, player.position.y);
    }

    [Fact]
    public void J05_MouseTurnsTheBodyAndTiltsTheCameraUpTo70Degrees()
    {
        Do("click Play", "axis Mouse X 9", "axis Mouse X 0", "axis Mouse Y 1", "wait 1");
        Assert.Equal(90, GameObject.Find("Player").transform.rotation.eulerAngles.y, 1);
        // Euler angles read 0 to 360, so the 70-degree upward tilt limit shows as 290 (360 - 70).
        Assert.Equal(290, GameObject.Find("Camera").transform.localRotation.eulerAngles.x, 1);
    }

    [Fact]
    public void J06_MinimapFollowsThePlayerOnXAndZ()
    {
        Do("click Play", "axis Horizontal 1", "axis Vertical 1", "wait 1");
        Vector3 player = GameObject.Find("Player").transform.position, minimap = GameObject.Find("Minimap").transform.position;
        // The minimap must share the player's x and z and sit at height 50.
        Assert.Equal((player.x, player.z, 50f), (minimap.x, minimap.z, minimap.y));
    }

    [Fact]
    public void J07_AnAnimalInRangeLightsItsOutlineAndPlaysItsSound()
    {
        Assert.DoesNotContain("outline on", Do("click Play", "show"));
        string heard = Do("axis Vertical 1", "wait 1.5", "show");
        Assert.Contains("sound bear", heard);
        Assert.Contains("Bear: outline on", heard);
        Assert.DoesNotContain("Bear: outline on", Do("wait 2.5", "show"));
    }

    [Fact]
    public void J08_MeetingAnAnimalShowsItsPanelAndCountsItOnce()
    {
        Do("click Play");
        Assert.Contains("InteractButton: button", WalkToNextAnimal(true) + Do("show"));
        string shown = Do("press E", "show");
        Assert.Contains("cursor Confined", shown);
        Assert.Contains("AnimalImage: picture bear", shown);
        Assert.Contains("AnimalText: " + new BearInfo().getAnimalInformation(), shown);
        Assert.Contains("AnimalsFound: 1", shown);
        Assert.Contains("MinimapIcon: colour " + Color.blue, shown);
        // Single demands exactly one printed line with the blue colour, so only the met animal's
        // icon turns blue.
        Assert.Single(shown.Split('\n'), line => line.Contains(Color.blue.ToString()));

        // Pressing E again at the same animal must leave the count at 1.
        Assert.Contains("AnimalsFound: 1", Do("click Close", "press E", "show"));
        Assert.DoesNotContain("InteractButton", Do("click Close", "axis Vertical 1", "wait 1", "show"));
    }

    [Fact]
    public void J09_TheMenuOpensWithMShowsTheLastAnimalAndResumes()
    {
        Do("click Play");
        WalkToNextAnimal(true);
        Do("press E", "click Close");
        string shown = Do("press M", "click ShowAll", "show");
        Assert.Contains("cursor Confined", shown);
        Assert.Contains("TodoList: ", shown);
        Assert.Contains("MenuText: " + new BearInfo().getAnimalInformation(), shown);

        shown = Do("click Resume", "show");
        Assert.Contains("cursor Locked", shown);
        Assert.DoesNotContain("TodoList", shown);
        Assert.Contains("Resume: button", Do("press M", "show"));
    }

    [Fact]
    public void J10_AllNineFoundBringTheQuiz10SecondsLater()
    {
        Do("click Play");
        for (int i = 0; i < 9; i++)
        {
            WalkToNextAnimal(i == 0);
            Do("press E", "click Close");
        }
        string shown = Do("show");
        Assert.Contains("AnimalsFound: 9", shown);
        Assert.Contains("TimeForQuiz: Time for the quiz!", shown);
        // Still GameScene 9.8 s after the ninth find and Quiz 0.4 s later, bracketing the
        // 10-second delay between 9.8 and 10.2 s.
        Assert.Contains("scene GameScene", Do("wait 9.8", "show"));
        Assert.Contains("scene Quiz", Do("wait 0.4", "show"));
    }

    [Fact]
    public void J11_QuizAsksTenQuestionsWithoutRepeatsAndScoresThem()
    {
        Do("click Quiz");
        // Ten distinct questions returned means ten asked with no repeat; AnswerAll also checks
        // each QUESTION n/10 label.
        Assert.Equal(10, AnswerAll(true).Distinct().Count());
        Assert.Contains("ScoreText: You managed to get 10/10 questions right!", Do("show"));
        Host.Start();
        Do("click Quiz");
        AnswerAll(false);
        Assert.Contains("ScoreText: You managed to get 0/10 questions right!", Do("show"));
    }

    [Fact]
    public void J12_SaveStoresTheNextPlayerAndBackGoesToMain()
    {
        // With one score already counted, saving must write Player#2 and raise SavedScores to 2.
        PlayerPrefs.SetInt("SavedScores", 1);
        Do("click Quiz");
        AnswerAll(true);
        Assert.Contains("scene Main", Do("type Name Ann", "click Save", "show"));
        Assert.Equal("Ann: 10/10", PlayerPrefs.GetString("Player#2"));
        Assert.Equal(2, PlayerPrefs.GetInt("SavedScores"));

        Do("click Quiz");
        AnswerAll(true);
        Assert.Contains("scene Main", Do("click Back", "show"));
    }

    [Fact]
    public void J13_LeaderboardListsSavedScoresAfterARestart()
    {
        Assert.Contains("Entry: No scores saved.", Do("click Scores", "show"));
        foreach (string name in new[] { "Ann", "Bob" })
        {
            // The test's PlayerPrefs file stays across these restarts, so both saved scores must
            // still be listed afterwards.
            Host.Start();
            Do("click Quiz");
            AnswerAll(name == "Ann");
            Do($"type Name {name}", "click Save");
        }
        Host.Start();
        string shown = Do("click Scores", "show");
        Assert.Contains("Entry: Ann: 10/10\nEntry: Bob: 0/10", shown);
    }

    [Fact]
    public void J14_TheControlsHintHidesAfter30Seconds()
    {
        // The hint must still show at 29.9 s and be gone by 30.1 s, bracketing 30 seconds.
        Assert.Contains("Hint: ", Do("click Play", "wait 29.9", "show"));
        Assert.DoesNotContain("Hint: ", Do("wait 0.2", "show"));
    }
}
