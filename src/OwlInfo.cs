/*
 * Supplies the owl's name key, short Greek description and found flag to the inspection menu.
 */
using UnityEngine;

public class OwlInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Start clears found whatever the Inspector held.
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

    public string getName()
    {
        return "owl";
    }

    /// <summary>
    /// Two paragraphs separated by a blank line.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Η κουκουβαγια είναι ένα αρπακτικό πτηνό.\n\nΣύμφωνα με τις επικρατέστερες ετυμολογικές προσεγγίσεις η λέξη γλαυξ έχει άμεση σχέση με το γλαυκός (ο έχων ανοιχτό γαλάζιο χρώμα) και δόθηκε στα συγκεκριμένα πτηνά από τους αρχαίους Έλληνες εξαιτίας του λαμπερού και σπινθηροβόλου βλέμματος του πουλιού.";
    }
}
