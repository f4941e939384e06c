/*
 * Builds a Zalacznik_PIT2K attachment from a Pity.Document. Podmiot1 is filled from the "Podatnik"
 * fields. Podmiot2 is filled from the "Malzonek" fields only when the document is not marked as
 * the taxpayer's own. P_31 comes from four exclusive-looking checkboxes, and amounts and years are
 * copied from fields 32 to 37.
 */
using System;

namespace PIT_37
{
    public class Pit_2K_Adapter
    {
        public static Zalacznik_PIT2K GetZalacznik_PIT_2K(Pity.Document doc)
        {
            Zalacznik_PIT2K zal = new Zalacznik_PIT2K();
            zal.Naglowek = new TNaglowek_PIT2K();
            zal.Naglowek.KodFormularza = new TNaglowek_PIT2KKodFormularza();
            zal.Naglowek.WariantFormularza = 5;

            zal.PozycjeSzczegolowe = new Zalacznik_PIT2KPozycjeSzczegolowe();

            Zalacznik_PIT2KPodmiot1 p1 = new Zalacznik_PIT2KPodmiot1();
            p1.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            p1.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
            zal.Podmiot1 = p1;

            // When doc.Podatnik is true, Podmiot2 stays unassigned.
            if (doc.Podatnik == false)
            {
                Zalacznik_PIT2KPodmiot2 p2 = new Zalacznik_PIT2KPodmiot2();
                p2.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
                p2.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
                zal.Podmiot2 = p2;
            }

            // The checks run in order and each later tick overwrites P_31, so ticking 31.2 and
            // 31.4 gives 4. With none ticked, P_31 keeps the value a new instance has. Each Value
            // must box a bool.
            if ((bool)doc.GetField("31.1").Value)
            {
                zal.PozycjeSzczegolowe.P_31 = 1;
            }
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

            // A null Value gives 0 for these amounts.
            zal.PozycjeSzczegolowe.P_32 = Convert.ToDecimal(doc.GetField("32").Value);
            zal.PozycjeSzczegolowe.P_33 = Convert.ToDecimal(doc.GetField("33").Value);
            // Empty years leave P_34 and P_35 unassigned.
            string rok = doc.GetField("34").Value.ToString();
            if (!string.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_34 = rok;
            }
            rok = doc.GetField("35").Value.ToString();
            if (!string.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_35 = rok;
            }
            zal.PozycjeSzczegolowe.P_36 = doc.GetField("36").Value.ToString();
            zal.PozycjeSzczegolowe.P_37 = Convert.ToDecimal(doc.GetField("37").Value);
            
            return zal;
        }

    }
}
