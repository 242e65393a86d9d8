/*
 * Lets the player inspect animals by walking up to them. When this object's trigger touches a
 * collider tagged "Animal", the interaction button appears and the interact coroutine starts
 * polling the E key once per frame. On a press it hides the button and opens the question menu. It
 * fills the menu from the AnimalInformation on the collider's parent and tints that animal's
 * minimap icon blue. The coroutiveIsRunning flag is shared by the trigger callbacks and the
 * coroutine: the callbacks start a new loop only while it is false. Leaving the trigger stops the
 * loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class AnimalInteraction : MonoBehaviour
{
    public Button interactonButton;

    public Transform QuestionMenu;
    public Image animalImage;
    public Text animalText;
    public Text animalsFoundCounter;
    /// <summary>
    /// Number of distinct animals the player has opened; it goes up only the first time each
    /// animal's info is shown.
    /// </summary>
    public int counter;

    public Sprite[] sprites;

    private Coroutine activeCoroutine;
    /// <summary>
    /// Set when a polling loop starts, and cleared either by an E press or by leaving the trigger.
    /// </summary>
    private bool coroutiveIsRunning;

    public GuiManager guiManager;
    void Start()
    {
        this.coroutiveIsRunning = false;
        this.interactonButton.gameObject.SetActive(false);
        this.QuestionMenu.gameObject.SetActive(false);
        this.counter = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        if (this.coroutiveIsRunning)
            return;

        if (other.tag == "Animal")
        {
            this.coroutiveIsRunning = true;
            this.interactonButton.gameObject.SetActive(true);
            activeCoroutine = StartCoroutine(this.interact(other));
        }
    }

    /// <summary>
    /// Besides repeating OnTriggerEnter, this re-arms the interaction: once an E press clears the
    /// flag, the next stay event starts a fresh loop and shows the button again while the player is
    /// still inside.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (this.coroutiveIsRunning)
            return;

        if (other.tag == "Animal")
        {
            this.coroutiveIsRunning = true;
            this.interactonButton.gameObject.SetActive(true);
            activeCoroutine = StartCoroutine(this.interact(other));
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Animal")
        {
            this.interactonButton.gameObject.SetActive(false);
            // Stopping the coroutine and clearing the flag lets the next enter or stay event start
            // over from a clean state.
            StopCoroutine(activeCoroutine);
            this.coroutiveIsRunning = false;
        }
    }

    IEnumerator interact(Collider collision)
    {
        // The yield at the bottom makes each pass one frame. The loop ends on the pass after the
        // flag is cleared.
        while (this.coroutiveIsRunning)
        {
            // GetKey stays true for every frame the key is held. Holding E can therefore reopen
            // the menu after OnTriggerStay re-arms the loop, but the isFound check keeps the
            // counter from rising again.
            if (Input.GetKey(KeyCode.E))
            {
                this.interactonButton.gameObject.SetActive(false);
                this.QuestionMenu.gameObject.SetActive(true);

                Cursor.lockState = CursorLockMode.Confined;

                // The info component is looked up on the parent, so the tagged collider must sit
                // on a child of the object carrying it.
                AnimalInformation info = collision.transform.parent.GetComponent<AnimalInformation>();

                updateQuestionsMenuInfo(info);

                this.coroutiveIsRunning = false;


                // Expects a child named "MinimapIcon" with a MeshRenderer under the same parent,
                // and changes its colour through the material's "_Color" property.
                collision.transform.parent.Find("MinimapIcon").GetComponent<MeshRenderer>().material.SetColor("_Color", Color.blue);
            }

            yield return null;
        }
    }

    private void updateQuestionsMenuInfo(AnimalInformation info)
    {
        // The first sprite whose name equals getName() is used. If none matches, the image keeps
        // whatever sprite it showed before.
        foreach (Sprite tempSprite in sprites)
        {
            if (info.getName().Equals(tempSprite.name))
            {
                this.animalImage.sprite = tempSprite;
                break;
            }
        }

        this.animalText.text = string.Join("\n\n", info.getAnimalInformation());

        this.guiManager.setAnimalInfo(info);

        // Inspecting the bear twice: the first time sets found and moves the counter from 0 to 1,
        // so the label reads "1". The second time skips this block, and the counter stays 1.
        if (!info.isFound())
        {
            info.setFound(true);
            this.counter++;
            this.animalsFoundCounter.text = "" + this.counter;
        }
    }
}
