/*
 * Answer button handler: it tells the quiz manager whether this option was right, using the
 * isCorrect flag that QuizManager sets for each question.
 */
using UnityEngine;

public class AnswerScript : MonoBehaviour
{
    public bool isCorrect = false;
    public QuizManager quizManager;

    public void Answer()
    {
        if(isCorrect)
        {
            quizManager.correctAnswer();
        }
        else
        {
            quizManager.wrongAnswer();
        }
    }
}
