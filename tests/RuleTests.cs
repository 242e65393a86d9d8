/*
 * Checks the game's rules and error paths through the host, each test starting a fresh game with
 * its own PlayerPrefs file from Play.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void AnUnknownSoundNamePlaysNothing()
    {
        // Running no commands still clears the captured output, so Printed then holds only what
        // the direct Play call prints.
        Do();
        Find<AudioManager>("AudioManager").Play("cat");
        Assert.Equal("", Printed);
    }

    [Fact]
    public void TheCameraDoesNotTurnWhileTheCursorIsFree()
    {
        Do("click Play", "press M", "axis Mouse X 1", "axis Mouse Y 1", "wait 1");
        Assert.Equal(0, GameObject.Find("Player").transform.rotation.eulerAngles.y);
        Assert.Equal(0, GameObject.Find("Camera").transform.localRotation.eulerAngles.x);
    }

    [Fact]
    public void MeetingAnimals()
    {
        Do("click Play");
        var interaction = Find<AnimalInteraction>("Player");
        interaction.sprites = interaction.sprites.Where(s => s.name != "boar").ToArray();

        // E once the player has left a trigger opens nothing.
        WalkToNextAnimal(true);
        Assert.DoesNotContain("AnimalText", Do("axis Vertical 1", "wait 1", "axis Vertical 0", "press E", "show"));
        // Walking back for the same second returns the player to the first animal, so E opens its
        // panel and Close shuts it.
        Do("axis Vertical -1", "wait 1", "axis Vertical 0", "press E", "click Close");

        // A sprite name that matches no animal keeps the previous picture.
        WalkToNextAnimal(false);
        string shown = Do("press E", "show");
        Assert.Contains("AnimalImage: picture bear", shown);
        Assert.Contains("AnimalText: " + new BoarInfo().getAnimalInformation(), shown);

        // A counter below nine doesn't start the quiz.
        shown = Do("click Close", "wait 11", "show");
        Assert.Contains("AnimalsFound: 2", shown);
        Assert.DoesNotContain("TimeForQuiz", shown);
        Assert.Contains("scene GameScene", shown);
    }

    [Fact]
    public void AQuestionPoolSmallerThanTenEndsTheQuizEarly()
    {
        SceneManager.LoadScene("Quiz");
        // A requested load happens only at the end of a frame, so this Frame builds the quiz scene
        // before QuizManager can be found.
        Engine.Frame();
        // RemoveRange(3, 7) needs at least ten questions and leaves the first three.
        Find<QuizManager>("QuizManager").QnA.RemoveRange(3, 7);
        Engine.Frame();
        // Every answer is wrong, so exactly three questions are asked and the score stays 0/3.
        Assert.Equal(3, AnswerAll(false).Count);
        Assert.Contains("ScoreText: You managed to get 0/3 questions right!", Do("show"));
    }
}
