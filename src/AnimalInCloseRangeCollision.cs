using UnityEngine;

public class AnimalInCloseRangeCollision : MonoBehaviour
{
    private AudioManager audioManager;

    private void Start()
    {
        audioManager = GameObject.Find("AudioManager").GetComponent<AudioManager>();
    }

    private void OnTriggerEnter(Collider other)     // whenever the animals or their meat(player model attached) gets inside collider which detects animals, outline shader is being turned on
    {                                               // the script on the animal which is in CloseAnimalsRage is being used, we use it to play the animal sound
        // Only objects tagged AnimalFamily count, and each needs an Outline and an
        // AnimalInformation component.
        if (other.gameObject.tag == "AnimalFamily")
        {
            other.gameObject.GetComponent<Outline>().enabled = true;
            AnimalInformation animalInformation = other.transform.GetComponent<AnimalInformation>();
            // The animal's name must match a Sound name in the AudioManager for its sound to play.
            audioManager.Play(animalInformation.getName());
        }
    }

    private void OnTriggerExit(Collider other)      // when the animals or their meat(player model attached) exits the collider, outline script is disabled
    {
        if (other.gameObject.tag == "AnimalFamily")
        {
            other.gameObject.GetComponent<Outline>().enabled = false;
        }
    }
    
}
