/*
 * Holds the boar's record for the animal-inspection menu: a name key, a Greek description and a
 * flag saying whether the player has already found it. AnimalInteraction reads getName to pick the
 * matching sprite and getAnimalInformation for the text. It calls setFound(true) the first time
 * the boar is opened, so isFound keeps it from being counted twice.
 */
using UnityEngine;

public class BoarInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Any Inspector value of found is overwritten here, so play always begins with the boar
    /// unfound.
    /// </summary>
    void Start()
    {
        this.found = false;
    }

    /// <summary>
    /// AnimalInteraction only ever passes true, after which isFound stays true for the rest of the
    /// scene.
    /// </summary>
    public void setFound(bool found)
    {
        this.found = found;
    }

    public bool isFound()
    {
        return this.found;
    }

    /// <summary>
    /// Matched by exact, case-sensitive string equality against sprite names.
    /// </summary>
    public string getName()
    {
        return "boar";
    }

    /// <summary>
    /// Five paragraphs, each separated by "\n\n" so they show as blank-line-spaced blocks in the
    /// menu.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Ο Αγριόχοιρος ή αγριογούρουνο είναι ο άγριος πρόγονος των εξημερωμένων χοίρων.\n\nΤο αγριογούρουνο είναι είδος δασόβιο. Ζει στα πυκνά θαμνώδη δάση πλατύφυλλων, δρυός, καστανιάς και οξιάς. Συχνά όμως μετακινείται για αναζήτηση τροφής σε ελώδεις εκτάσεις, σε γεωργικές καλλιέργειες που συνορεύουν με δάση ή ακόμα σε μεγάλα υψόμετρα το καλοκαίρι στην αλπική ζώνη.\n\nΟι 4 κυνόδοντες εμφανίζονται αμέσως μετά την γέννησή του. Οι κυνόδοντες της πάνω σιαγόνας είναι μεγαλύτεροι και ισχυρότεροι απ' αυτούς της κάτω και όλοι έχουν διεύθυνση προς τα πάνω. Τα αρσενικά έχουν μεγαλύτερους κυνόδοντες από τα θηλυκά.\n\nΟ αγριόχοιρος είναι παμφάγο ζώο. Τρέφεται κυρίως με βελανίδια, κάστανα, διάφορα φρούτα και καρπούς, ρίζες και βολβούς τα οποία βγάζει σκάβοντας το έδαφος. Οι επιδρομές του είναι συχνές σε καλλιέργειες με πατάτες, παντζάρια και καλαμπόκια, ιδίως όταν οι καρποί είναι σε γαλακτώδη ακόμα μορφή. Το διαιτολόγιο συμπληρώνεται με μύκητες (μανιτάρια), σκουλήκια, σαλιγκάρια, προνύμφες εντόμων, έντομα, αμφίβια, ερπετά, τρωκτικά, αυγά εδαφόβιων πτηνών αλλά και ψοφίμια.\n\nΟ αγριόχοιρος λατρεύει τα λασπόλουτρα, τα οποία τον απαλάσσουν από τα παράσιτα ενώ συγχρόνως το δέρμα του λαμβάνει διάφορα ορυκτά άλατα και ιχνοστοιχεία.";
    }
}
