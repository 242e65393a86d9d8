/*
 * Gives every configured Sound its own AudioSource on this object during Awake, copying clip,
 * volume and pitch. The object is kept alive across scene loads. The sound named "background" is
 * restarted in FixedUpdate whenever it stops, so it loops. Other sounds are played by name.
 * changeVolume adjusts all of them but never touches the background.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public List<Sound> sounds;
    private Sound backgroundSound;

    void Awake()
    {
        foreach (Sound sound in sounds)
        {
            sound.source = gameObject.AddComponent<AudioSource>();
            sound.source.clip = sound.clip;
            sound.source.volume = sound.volume;
            sound.source.pitch = sound.pitch;

            // If several entries are named "background", the last one in the list is kept.
            if (sound.name == "background")
                backgroundSound = sound;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    private void FixedUpdate()
    {
        if (!backgroundSound.source.isPlaying)
            backgroundSound.source.Play();
    }

    /// <summary>
    /// Plays only the first sound whose name matches. A name with no match does nothing.
    /// </summary>
    public void Play(string name)
    {
        foreach (Sound s in sounds)
        {
            if (s.name == name)
            {
                s.source.Play();
                return;
            }
        }
    }

    public void changeVolume(float newVolumeValue)
    {
        foreach (Sound s in sounds)
        {
            if (s != backgroundSound)
                s.source.volume = newVolumeValue;
        }
    }
}
