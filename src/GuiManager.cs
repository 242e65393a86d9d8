using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public class GuiManager : MonoBehaviour
{
    public Text animalsFoundCounter;
    public Text text;
    public RectTransform menu;
    public RectTransform todolist;
    public Transform timeForQuizPanel;


    private AnimalInformation animalInfo;

    bool menuOpen;

    void Start()
    {
        awaitForMenuButtonPress();
    }

    public void awaitForMenuButtonPress()    //this function is called at the start of the game and while the player's cursor is hidden (when is moving the camera)
    {
        menuOpen = false;
        StartCoroutine(waitForMenuButtonPress());    // instead of using Update() to check all the time if the "m" button was pressed and the player can move the camera only if the menu is closed
    }

    IEnumerator waitForMenuButtonPress()  // that would be a bad way of doing it, therefore this is a coroutine which when activated, awaits for the player to press the "m" button and open the menu
    {
        // Loops one check per frame until M is pressed, then ends; awaitForMenuButtonPress must
        // run again to listen for M after the menu closes.
        while (menuOpen == false)
        {
            if (Input.GetKeyDown(KeyCode.M))
            {
                menu.gameObject.SetActive(true);
                todolist.gameObject.SetActive(true);
                enableCursor();
                menuOpen = true;
            }

            yield return null;
        }
    }

    public void setAnimalInfo(AnimalInformation info)
    {
        animalInfo = info;
    }

    public void showAll()
    {
        text.text = string.Join("\n\n", animalInfo.getAnimalInformation());
    }


    public void disableCursor()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    /// <summary>
    /// Confined keeps the cursor free, and PlayerCamera stops turning the view whenever the lock
    /// state is not Locked.
    /// </summary>
    public void enableCursor()
    {
        Cursor.lockState = CursorLockMode.Confined;
    }


    public void checkAnimalCount()
    {
        // The quiz starts when the counter text reads exactly "9"; a counter in any other format
        // never triggers it.
        if (animalsFoundCounter.text == "9")
        {
            enableCursor();
            Cursor.visible = false;
            timeForQuizPanel.gameObject.SetActive(true);
            // Gives the player 10 seconds on the quiz panel before the scene changes.
            Invoke("loadQuizScene", 10f);
        }
    }

    void loadQuizScene()
    {
        SceneManager.LoadSceneAsync("Quiz");
        Cursor.visible = true;
    }

   
}
