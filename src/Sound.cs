/*
 * Serializable audio entry pairing a name with a clip, volume and pitch limited in the inspector,
 * and a hidden runtime AudioSource.
 */
using UnityEngine.Audio;
using System;
using UnityEngine;

[System.Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;

    [Range(0f, 1f)]
    public float volume;
    [Range(1f, 3f)]
    public float pitch;

    [HideInInspector]
    public AudioSource source;
}
