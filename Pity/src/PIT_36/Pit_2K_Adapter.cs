/*
 * Fills a PIT/2K attachment object from a Pity.Document so it can be serialized. It builds the
 * header, then the taxpayer's identity and address, then the spouse's when Podatnik is false, then
 * boxes 31 to 37, which are read from document fields keyed by box number. Pity.eDek.PitAdapter
 * supplies identity and address by the role names "Podatnik" and "Malzonek".
 */
using System;
using PIT_37;

namespace PIT_36
{
    /// <summary>
    /// Holds no state; the static method builds a new attachment on every call.
    /// </summary>
    public class Pit_2K_Adapter
    {
        /// <summary>
        /// Builds the PIT/2K attachment; the second person (Podmiot2) is added only when Podatnik
        /// is false.
        /// </summary>
        public static Zalacznik_PIT2K GetZalacznik_PIT_2K(Pity.Document doc)
        {
            Zalacznik_PIT2K zal = new Zalacznik_PIT2K();
            zal.Naglowek = new TNaglowek_PIT2K();
            zal.Naglowek.KodFormularza = new TNaglowek_PIT2KKodFormularza();
            // The variant is fixed at 5; KodFormularza keeps whatever its own constructor sets.
            zal.Naglowek.WariantFormularza = 5;

            // The box assignments below write into PozycjeSzczegolowe without checking it, so it
            // has to exist before them.
            zal.PozycjeSzczegolowe = new Zalacznik_PIT2KPozycjeSzczegolowe();

            Zalacznik_PIT2KPodmiot1 p1 = new Zalacznik_PIT2KPodmiot1();
            p1.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            p1.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
            zal.Podmiot1 = p1;

            if (doc.Podatnik == false)
            {
                Zalacznik_PIT2KPodmiot2 p2 = new Zalacznik_PIT2KPodmiot2();
                p2.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
                p2.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
                zal.Podmiot2 = p2;
            }
            //31.1       31.2       31.3       31.4
            if ((bool)doc.GetField("31.1").Value)
            {
                zal.PozycjeSzczegolowe.P_31 = 1;
            }
            // The four checks run in order with no else, so the last ticked box wins: with 31.1
            // and 31.3 both true, P_31 ends as 3. With none ticked, P_31 keeps its default. Each
            // Value is unboxed with (bool), which throws on null or on a non-bool.
            if ((bool)doc.GetField("31.2").Value)
            {
                zal.PozycjeSzczegolowe.P_31 = 2;
            }
            if ((bool)doc.GetField("31.3").Value)
            {
                zal.PozycjeSzczegolowe.P_31 = 3;
            }
            if ((bool)doc.GetField("31.4").Value)
            {
                zal.PozycjeSzczegolowe.P_31 = 4;
            }
            //32
            zal.PozycjeSzczegolowe.P_32 = Convert.ToDecimal(doc.GetField("32").Value);

            // Convert.ToDecimal turns a null Value into 0 but throws FormatException on an empty
            // or non-numeric string, parsing with the current culture; boxes 32 and 37 behave the
            // same.
            zal.PozycjeSzczegolowe.P_33 = Convert.ToDecimal(doc.GetField("33").Value);
            // Empty text leaves P_34 and P_35 unset rather than writing them out as empty values.
            string rok = doc.GetField("34").Value.ToString();
            if (!string.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_34 = rok;
            }
            // ToString() runs before the emptiness check, so a null Value throws here rather than
            // being skipped.
            rok = doc.GetField("35").Value.ToString();
            if (!string.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_35 = rok;
            }
            // Unlike 34 and 35, P_36 is always assigned, even when the field is empty.
            zal.PozycjeSzczegolowe.P_36 = doc.GetField("36").Value.ToString();
            zal.PozycjeSzczegolowe.P_37 = Convert.ToDecimal(doc.GetField("37").Value);
            
            return zal;
        }

    }
}
