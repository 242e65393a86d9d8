/*
 * Menu handlers for scene loading, quitting, quality, resolution, window mode and volume. Start
 * records each control's value at scene start. restoreDefaultSettings writes those values back
 * into the controls and reapplies them through the same change methods that the controls' events
 * call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class ButtonsManager : MonoBehaviour
{
    public TMP_Dropdown quality;
    public TMP_Dropdown resolution;
    public TMP_Dropdown windowMode;

    public Scrollbar volumeScrollbar;

    private AudioManager audioManager;

    private float startingVolume;
    private int startingQuality, startingResolution, startingWindowMode;

    void Start()
    {
        // Starts in fullscreen whatever the windowMode dropdown shows.
        Screen.fullScreen = true;

        audioManager = GameObject.Find("AudioManager").GetComponent<AudioManager>();

        // The defaults are whatever values the controls hold when Start runs, not fixed constants.
        startingVolume = volumeScrollbar.value;
        startingQuality = quality.value;
        startingResolution = resolution.value;
        startingWindowMode = windowMode.value;
    }

    public void GoBackToMainMenu()
    {
        SceneManager.LoadSceneAsync("Main");
    }
    public void StartGame()
    {
        StartCoroutine(LoadGameScene());
    }
    /// <summary>
    /// Polls each frame until the async load reports done; no further work follows the loop.
    /// </summary>
    IEnumerator LoadGameScene()
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("GameScene");

        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }

    public void StartQuiz()
    {
        SceneManager.LoadSceneAsync("Quiz");
    }


    public void RateUs()
    {
        Application.OpenURL("https://www.google.com");
    }

    public void changeQuality()
    {
        QualitySettings.SetQualityLevel(quality.value);
    }

    public void changeResolution()
    {
        // Option text must look like "1920x1080", which splits into "1920" and "1080". Text
        // without an 'x', or with parts that are not numbers, makes the index or int.Parse throw.
        string[] x = resolution.options[resolution.value].text.Split('x');
        // The false argument requests windowed mode, so the dropdown is moved to option 1
        // (windowed) to match.
        Screen.SetResolution(int.Parse(x[0]), int.Parse(x[1]), false);
        windowMode.value = 1;
    }

    /// <summary>
    /// Applies the dropdown's choice: option 0 is fullscreen, option 1 windowed.
    /// </summary>
    public void changeWindowMode()
    {
        // Any value other than 1, not only 0, gives fullscreen.
        if (windowMode.value == 1)
            Screen.fullScreen = false;
        else
            Screen.fullScreen = true;
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void changeVolume()
    {
        audioManager.changeVolume(volumeScrollbar.value);
    }

    public void restoreDefaultSettings()
    {
        volumeScrollbar.value = startingVolume;
        changeVolume();

        quality.value = startingQuality;
        changeQuality();

        // changeResolution forces windowMode to 1, so the window mode must be restored after it to
        // take effect.
        resolution.value = startingResolution;
        changeResolution();

        windowMode.value = startingWindowMode;
        changeWindowMode();
    }


}
