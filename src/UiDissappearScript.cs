/*
 * Hides its own GameObject timer seconds (30) after Start, using a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UiDissappearScript : MonoBehaviour
{
    float timer = 30f;
    void Start()
    {
        StartCoroutine(startCountdown(timer));
    }


    IEnumerator startCountdown(float time)
    {
        // WaitForSeconds uses scaled time, so a zero time scale delays hiding.
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
