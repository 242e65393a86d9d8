/*
 * Holds the squirrel's data for the inspection menu: a name to match a sprite, Greek descriptive
 * text, and a flag that AnimalInteraction sets on first viewing so the animal is counted once.
 */
using UnityEngine;

public class SquirrelInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Every scene starts with the squirrel unfound, whatever the Inspector says.
    /// </summary>
    void Start()
    {
        this.found = false;
    }

    public void setFound(bool found)
    {
        this.found = found;
    }

    public bool isFound()
    {
        return this.found;
    }

    /// <summary>
    /// Sprite lookup depends on this exact string.
    /// </summary>
    public string getName()
    {
        return "squirrel";
    }

    /// <summary>
    /// Five paragraphs separated by blank lines, shown unchanged in the menu's text field.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Το επιστημονικό του όνομα είναι Sciurus vulgaris, δηλαδή «Σκίουρος ο κοινός». μικρό, ευκίνητο, τρωκτικό με λεπτό σώμα.\n\nΙδιαίτερο χαρακτηριστικό, απ’ όπου βγαίνει και το όνομα του (σκιά+ουρά) είναι η μεγάλη φουντωτή ουρά που πολλές φορές φτάνει σε μήκος το υπόλοιπο σώμα του ζώου.\n\nΟι σκίουροι ζούνε κυρίως σε δάση πλατύφυλλων και κωνοφόρων σε σημεία που συνορεύουν με μεικτή βλάστηση από δέντρα, όπως βελανιδιές, καρυδιές, καστανιές, λεύκες, φουντουκιές, κ.α.\n\nΟ σκίουρος είναι μοναχικό, ημερόβιο είδος που βγαίνει από τη φωλιά του μισή ώρα μετά την ανατολή.\n\nΟι σκίουροι τρώνε μια μεγάλη ποικιλία τροφών, όπως καρπούς από κουκουνάρια, καρύδια, φουντούκια, αμύγδαλα, βατόμουρα και άλλα φρούτα του δάσους, άνθη, μανιτάρια, έντομα, ακόμη και αυγά πουλιών. Πολλές φορές τρώνε χώμα και ξύλα για την απόκτηση μεταλλικών στοιχείων.";
    }
}
