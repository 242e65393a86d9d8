/*
 * Gives the wolf's name key, Greek description and found flag to the inspection menu. The flag is
 * what stops repeat visits from raising the found-animals count.
 */
using UnityEngine;

public class WolfInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// found is reset here, overriding any value saved on the component.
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
    /// Compared with each sprite's name; the first equal one becomes the menu image.
    /// </summary>
    public string getName()
    {
        return "wolf";
    }

    /// <summary>
    /// Five paragraphs joined with "\n\n" for blank-line spacing in the UI text.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Ο γκρίζος λύκος (κν. λύκος) είναι σαρκοφάγο θηλαστικό.\n\nΟ γκρίζος λύκος έχει πολύ πυκνή και αφράτη χειμερινή γούνα, με κοντό επιφανειακό στρώμα (underfur) και μακριές, σκληρές τρίχες προστατευτικού στρώματος. Η χειμερινή γούνα του γκρίζου λύκου τον καθιστά πολύ ανθεκτικό στο ψυχρό περιβάλλον.\n\nEιδικεύονται, γενικά, στα μεγάλα θηράματα και ιδιαίτερα στα ευάλωτα άτομα που υπάρχουν στα κοπάδια τους. Βέβαια, τα άγρια, μεγάλα οπληφόρα όπως οι άλκες, τα ελάφια, τα ζαρκάδια και τα αγριογούρουνα, παραμένουν οι πιο σημαντικές πηγές τροφής γι’ αυτούς.\n\nOι γκρίζοι λύκοι εμφανίζουν ασυνήθιστα μεγάλη αντοχή στην έλλειψη τροφής, ακόμη και περισσότερο από μία (1) εβδομάδα, χωρίς να εμφανίζουν απώλειες στην δύναμη και την ταχύτητά τους.\n\nΒάρος: 32-50 κιλά, οι σκύλοι και οι γκρίζοι λύκοι είναι, γενετικά, πολύ κοντά μεταξύ τους.";
    }
}
