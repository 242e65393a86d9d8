/*
 * Provides the rabbit's entry for the inspection menu. getName selects the sprite,
 * getAnimalInformation fills the text, and the found flag lets the counter rise only once.
 */
using UnityEngine;

public class RabbitInfo : MonoBehaviour, AnimalInformation
{
    public bool found = false;

    /// <summary>
    /// The serialized found value is discarded here at startup.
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
    /// Must equal the rabbit sprite's name, compared case-sensitively.
    /// </summary>
    public string getName()
    {
        return "rabbit";
    }

    /// <summary>
    /// Four paragraphs divided by "\n\n" so they appear spaced apart.
    /// </summary>
    public string getAnimalInformation()
    {
        return "Ο λαγός (αρχ. ελλ.: «λαγωός», λατ. ονομ.: «Lepus») είναι γένος φυτοφάγων θηλαστικών.\n\n Το μήκος του κυμαίνεται από τα 50 εκ. στα 75 εκ. Το βάρος του φτάνει τα 4-6 κιλά. Το τρίχωμά του αποτελείται από κοντές τρίχες σαν μαλλί και μακριές σαν στάχυα. Αλλάζει χρώμα ανάλογα με την εποχή και το περιβάλλον, και είναι γρήγορο και ευκίνητο ζώο.\n\nΤρέχει με 70 χιλιόμετρα την ώρα, αλλά ποτέ σε ευθεία, έτσι ώστε να παραπλανεί τους διώκτες του. Μπορεί να πηδήξει πάνω από 5 μέτρα.\n\nΚατοικεί σε ποικιλία βιότοπων, από ερήμους και εύφορες πεδιάδες και δασώδεις βουνοπλαγιές μέχρι την τάιγκα του μακρινού βορρά. Είναι μάλλον νυκτόβια ζώα, και τρέφονται με λαχανικά και τεύτλα.";
    }
}
