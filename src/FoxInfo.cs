/*
 * Gives the fox's name key, Greek description and found flag to the inspection menu. The counter
 * in AnimalInteraction rises only while isFound is still false.
 */
using UnityEngine;

public class FoxInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Resets found at start so an Inspector value cannot carry over.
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
    /// Has to match the fox sprite's name exactly for the menu image to change.
    /// </summary>
    public string getName()
    {
        return "fox";
    }

    /// <summary>
    /// Four paragraphs split by "\n\n" for display as separate blocks.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Η αλεπού (Vulpes) είναι γένος θηλαστικών, που ανήκει στην οικογένεια Κυνίδες.\n\nΕξωτερικά μοιάζει λίγο με τον σκύλο, αλλά η ουρά της είναι πολύ πιο φουντωτή και το τρίχωμά της πιο πυκνό, ενώ και το ρύγχος της πιο μακρόστενο.Όλα τα είδη αλεπούδων είναι παμφάγα.\n\nΤο διαιτολόγιό τους αποτελείται σε μεγάλο ποσοστό από ασπόνδυλα. Ωστόσο, καταναλώνουν και τρωκτικά, λαγούς, κουνέλια και άλλα μικρά θηλαστικά, καθώς και ερπετά όπως φίδια, αμφίβια, χόρτα, μούρα, ενώ δείχνουν ιδιαίτερη προτίμηση και σε καρπούς φρούτα, ψάρια, πτηνά, αυγά, σκαθάρια, έντομα και όλα σχεδόν τα είδη μικρών ζώων.\n\nΣτην Ελλάδα, λόγω του ότι ο καιρός της αναπαραγωγής τους αρχίζει τον Ιανουάριο με Φεβρουάριο, η Κόκκινη αλεπού είναι κυρίως εξαιρετικά δραστήρια τον Μάιο, όταν μεγαλώνει τα μικρά της.";
    }
}
