/*
 * Supplies the bear's entry for the inspection menu. getName gives the key that AnimalInteraction
 * compares with sprite names to pick the picture, and getAnimalInformation gives the Greek text
 * shown beside it. The found flag lets the menu count the bear only once.
 */
using UnityEngine;

public class BearInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// Resets found even if it was ticked in the Inspector, so the bear always starts undiscovered.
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
    /// Must equal the name of a sprite in AnimalInteraction's sprites array, or the menu keeps the
    /// previous picture.
    /// </summary>
    public string getName()
    {
        return "bear";
    }


    /// <summary>
    /// Five paragraphs separated by blank lines, placed straight into the menu's text field.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Η καφέ αρκούδα ή φαιά αρκούδα ή κοινή αρκούδα (Άρκτος η άρκτος-Ursus arctos) είναι παμφάγο θηλαστικό ζώο και το είδος αρκούδας (ίσως το γνωστότερο) με τη μεγαλύτερη γεωγραφική εξάπλωση, που μπορεί να φτάσει σε μάζα από 170 μέχρι 300 κιλά. Υποείδος της είναι η Αρκούδα γκρίζλι, διάσημη στις Ηνωμένες Πολιτείες.\n\nΣτην Ελλάδα, η καφέ αρκούδα υπάρχει κυρίως στη δυτική και βορειοδυτική Ελλάδα, ωστόσο ο πληθυσμός της είναι περιορισμένος. Γενικότερα, απαντάται στην Ασία, την Ευρώπη, τη Βόρεια Αμερική και τα όρη της βόρειας Αφρικής.\n\nΈχει φουντωτό τρίχωμα με μεγάλο κεφάλι, μικρά αυτιά, πατούσες με γερά νύχια και κοντή ουρά. Είναι μοναχικό ζώο.\n\nΤα μικρά γεννιούνται τον χειμώνα, ζυγίζουν μερικές εκατοντάδες γραμμάρια και μένουν με την μητέρα τους πάνω από δύο χρόνια.\n\n Τρέφεται με φυτά, ψάρια, μέλι, πτηνά, τρωκτικά. Έχει οξεία όσφρηση και ακοή, και πολύ καλή όραση. Οι καφέ (Γκρίζλι) αρκούδες έχουν, αν τους δωθεί η ευκαιρία να κάνουν βαριά χρήση ναρκωτικών και ηρεμιστικών ουσιών.";
    }
}
