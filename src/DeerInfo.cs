/*
 * Provides the deer's entry for the inspection menu through the AnimalInformation interface. The
 * name picks its sprite, the long Greek text fills the description, and the found flag decides
 * whether opening it raises the found-animals counter.
 */
using UnityEngine;

public class DeerInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Clears found at scene start regardless of its serialized value.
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
    /// Compared with sprite names by AnimalInteraction; renaming either side breaks the picture
    /// lookup.
    /// </summary>
    public string getName()
    {
        return "deer";
    }

    /// <summary>
    /// Six paragraphs joined by blank lines, which keep their spacing when assigned to the UI text.
    /// </summary>
    public string getAnimalInformation()
    {
        return "To ελάφι είναι ζώο θηλαστικό.\n\nΖει σε πυκνά δάση ζευγαρωτά ή πολλά μαζί (αγέλες) και τρέφεται με χλόη, χόρτα ή και με τη φλούδα από τους κορμούς των μικρών δέντρων, τους οποίους επίσης καταστρέφει τρίβοντας επάνω τα κέρατά του, όταν είναι η εποχή να αλλάξει το δέρμα του.\n\nΈχει μήκος ως 2,30 μ. και ύψος ως 1,50 μ. και ζυγίζει ως 100 κιλά. Έχει σπάνια ευκινησία και τρέχει πολύ γρήγορα κάνοντας πηδήματα μέχρι 8 μέτρα. Ζει γύρω στα 40 με 50 χρόνια.\n\nΣτην Ελλάδα συναντιέται στον Όλυμπο, στα βουνά της Ηπείρου και σε μερικά ορεινά μέρη της Μακεδονίας.\n\nΈχει εχθρούς όλα τα αρπακτικά ζώα και τον άνθρωπο. Το μόνο όπλο για την άμυνά του είναι το γρήγορο τρέξιμό του και οι οξύτατες αισθήσεις του.\n\nΤο θηλυκό του, που δεν έχει κέρατα, γεννά μια φορά τον χρόνο (κάθε 10 μήνες) 1 ως 2 ελαφάκια που τα θηλάζει και τα αγαπά πολύ. Το ζευγάρι είναι τόσο αγαπημένο, που αν τύχει να σκοτωθεί το ένα, το άλλο είναι δυνατό να πεθάνει από λύπη και μαρασμό, έχοντας περιπλανηθεί πολλές μέρες.";
    }
}
