using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the host, with PlayerPrefs in a file of the test's own, and types commands.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Console.SetOut(output);
        Host.Start();
    }

    /// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
    protected string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
            Host.Do(command);
        return Printed;
    }

    protected string Printed => output.ToString();

    /// <summary>Walks on along +Z for the time it takes to reach the next animal's trigger, then stops.</summary>
    protected string WalkToNextAnimal(bool first) => Do("axis Vertical 1", first ? "wait 2" : "wait 2.28", "axis Vertical 0");

    /// <summary>Answers each question shown, right or wrong, by the text of its buttons; returns the questions asked.</summary>
    protected List<string> AnswerAll(bool right)
    {
        List<QuestionsAndAnswer> questions = Scenes.Questions();
        var asked = new List<string>();
        while (GameObject.Find("Question") != null)
        {
            string question = Find<TMP_Text>("Question").text;
            QuestionsAndAnswer qna = questions.Single(q => q.question == question);
            asked.Add(question);
            Assert.Equal($"QUESTION {asked.Count}/10", Find<TMP_Text>("QuestionCount").text);
            int button = Enumerable.Range(1, 4).First(i =>
                (Find<TMP_Text>($"Answer{i}Text").text == qna.answers[qna.correctAnswer]) == right);
            Assert.Contains("sound buttonClick", Do($"click Answer{button}"));
        }
        return asked;
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.path);
    }
}
