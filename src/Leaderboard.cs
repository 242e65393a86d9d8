/*
 * Lists saved quiz scores from PlayerPrefs under the leaderboard container. showScores clones the
 * text template once for each key Player#1 through Player#N, where N is the SavedScores count read
 * in Start. With no scores it clones the template once for a placeholder line.
 */
using UnityEngine;
using System.Dynamic;
using TMPro;


public class Leaderboard : MonoBehaviour
{
    public RectTransform leaderboard;
    public RectTransform text;

    private int savedScores;
    void Start()
    {
        // Read only once here; showScores uses this value, not a fresh read.
        savedScores = PlayerPrefs.GetInt("SavedScores", 0);
        if (savedScores == 0)
        {
            PlayerPrefs.SetInt("SavedScores", savedScores);
        }
    }

    public void showScores()
    {
        if (savedScores == 0)
        {
            var newText = Instantiate(text);
            newText.SetParent(leaderboard.transform);

            TMP_Text textE = newText.GetComponent<TMP_Text>();
            textE.gameObject.SetActive(true);
            textE.text = "No scores saved.";
        }
        else 
        { 
            // Starts at 1 because QuizManager.saveScore numbers its keys from 1.
            for (int i = 1; i <= savedScores; i++) 
            {
                var newText = Instantiate(text);
                newText.SetParent(leaderboard.transform);

                TMP_Text textE = newText.GetComponent<TMP_Text>();
                textE.gameObject.SetActive(true);
                textE.text = PlayerPrefs.GetString("Player#" + i.ToString());
            }
        }
    }
}
