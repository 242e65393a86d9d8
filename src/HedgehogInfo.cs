/*
 * Stores what the inspection menu shows for the hedgehog: the name used to find its sprite, a
 * Greek description, and whether the player has counted it yet.
 */
using UnityEngine;

public class HedgehogInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Forces found back to false at scene start.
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
    /// Looked up against sprite names; a mismatch leaves the previous image in place.
    /// </summary>
    public string getName()
    {
        return "hedgehog";
    }

    /// <summary>
    /// Three blank-line-separated paragraphs for the menu's description field.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Σκαντζόχοιροι λέγονται τα μικρά αγκαθωτά θηλαστικά της υποοικογένειας των ερινακεϊνών, της οικογένειας των ερινακεϊδών, της τάξης των εντομοφάγων.\n\nΟι σκαντζόχοιροι ξεχωρίζουν εύκολα από τα μυτερά αγκάθια τους, που έχουν μήκος περίπου 2 εκατοστά και χρώμα απαλό κίτρινο με ραβδώσεις. Πρόκειται για τρίχες που έχουν γίνει σκληρές με την προσθήκη κερατίνης. Τα αγκάθια αυτά δεν έχουν δηλητήριο και μπορούν εύκολα να αφαιρεθούν από το ζώο. Οι σκαντζόχοιροι έχουν μεγάλη διάρκεια ζωής σε σχέση με το μέγεθός τους (4-7 χρόνια ελεύθερα).\n\nΠαρότι ανήκει στην οικογένεια των εντομοφάγων, ο σκαντζόχοιρος είναι σχεδόν παμφάγος. Τρώει έντομα, σαλιγκάρια, βατράχια, αυγά, φίδια, κουφάρια, μανιτάρια, χόρτα, ρίζες, μούρα, πεπόνια και καρπούζια.";
    }
}
