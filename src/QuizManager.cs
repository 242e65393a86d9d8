/*
 * Runs a quiz of up to totalQuestions questions drawn at random from QnA without repeats.
 * generateNextQuestion shows a question and sets up the answer buttons. AnswerScript calls
 * correctAnswer or wrongAnswer, which remove the asked question, update the counters and ask the
 * next one. When the list empties or the limit is reached, the score panel shows the result, and
 * saveScore appends it to PlayerPrefs for the leaderboard.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;

[System.Serializable]
public class QuestionsAndAnswer
{
    public string question;
    public string [] answers;
    /// <summary>
    /// Zero-based index into answers, matched against the button index in SetAnswers.
    /// </summary>
    public int correctAnswer;
}


public class QuizManager : MonoBehaviour
{
    public List<QuestionsAndAnswer> QnA;
    private int currentQuestion;

    public Transform qnaPanel;
    public Transform scorePanel;

    public TMP_Text questionText;
    
    public Button[] buttons;
    public TMP_Text scoreText;

    public TMP_Text questionCounting;

    /// <summary>
    /// With 15 entries only 10 are asked; with 6 entries the quiz ends after 6 and the score reads
    /// out of 6.
    /// </summary>
    private int totalQuestions = 10;
    private int questionsAnswered = 0;
    private int score = 0;

    public TMP_InputField saveName;

    private AudioManager audioManager;

    void Start()
    {
        audioManager = GameObject.Find("AudioManager").GetComponent<AudioManager>();

        generateNextQuestion();
    }

    void generateNextQuestion()
    {
        // Either condition ends the quiz; a list that starts empty reports 0/0.
        if(QnA.Count == 0 || questionsAnswered == totalQuestions)
        {
            GameOver(questionsAnswered);
            return;
        }

        // The integer overload excludes the upper bound, so the index is 0 to Count-1.
        currentQuestion = Random.Range(0, QnA.Count);
        questionText.text = QnA[currentQuestion].question;

        SetAnswers();
        updateQuestionsCounting();
    }

    void SetAnswers() {
        for(int i = 0; i < buttons.Length; i++)
        {
            // Button i shows answers[i], so each question needs at least as many answers as there
            // are buttons, or the index throws.
            buttons[i].transform.GetChild(0).GetComponent<TMP_Text>().text = QnA[currentQuestion].answers[i];

            // Besides the flag, the pressed color shows green on the correct button and red on the
            // others.
            if(QnA[currentQuestion].correctAnswer == i)
            {
                buttons[i].GetComponent<AnswerScript>().isCorrect = true;
                ColorBlock cb = buttons[i].colors;
                cb.pressedColor = Color.green;
                buttons[i].colors = cb;
            }
            else
            {
                buttons[i].GetComponent<AnswerScript>().isCorrect = false;

                ColorBlock cb = buttons[i].colors;
                cb.pressedColor = Color.red;
                buttons[i].colors = cb;
            }
        }
    }

    public void correctAnswer()             // correct answer is called from the correct answer in answerScript
    {
        // Removing the asked question keeps it from being drawn again; currentQuestion is then
        // stale until generateNextQuestion picks a new index.
        QnA.RemoveAt(currentQuestion);
        score++;
        questionsAnswered++;
        generateNextQuestion();
    }

    public void wrongAnswer()               // wrong answer is called from the wrong answer in answerScript 
    {
        QnA.RemoveAt(currentQuestion);
        questionsAnswered++;
        generateNextQuestion();
    }

    /// <summary>
    /// The parameter shadows the field of the same name; callers pass the field's value.
    /// </summary>
    void GameOver(int questionsAnswered)
    {
        qnaPanel.gameObject.SetActive(false);
        scorePanel.gameObject.SetActive(true);

        scoreText.text = "You managed to get " + score.ToString() + "/" + questionsAnswered.ToString() + " questions right!";
    }


    void updateQuestionsCounting()
    {
        // Adds 1 to show the question now on screen; after 3 answers it reads "QUESTION 4/10".
        questionCounting.text = "QUESTION " + (questionsAnswered + 1).ToString() + "/" + totalQuestions.ToString();
    }

    public void saveScore()
    {
        // GetInt returns 0 when the key is absent. The count is incremented before it is used as
        // the key, so entries are numbered from 1.
        int savedScores = PlayerPrefs.GetInt("SavedScores");
        savedScores++;
        PlayerPrefs.SetInt("SavedScores", savedScores);

        // Stored as "name: score/answered", for example "name: 7/10".
        PlayerPrefs.SetString("Player#" + savedScores.ToString(), saveName.text + ": " +
            score.ToString() + "/" + questionsAnswered.ToString());

        PlayerPrefs.Save();

        SceneManager.LoadScene("Main");
    }

    public void BackToMainMenu()
    {
        SceneManager.LoadScene("Main");
    }

    public void playButtonClick()       //this function is being called from button's OnClick
    {
        audioManager.Play("buttonClick");
    }


}
