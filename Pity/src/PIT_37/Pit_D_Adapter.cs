/*
 * Builds the PIT/D attachment object from a filled form Document, ready for XML serialization. It
 * creates the header and an empty position block, and fills the first subject from the "Podatnik"
 * person data. Only when doc.Podatnik is false does it add a second subject from the "Malzonek"
 * data. It then copies numbered positions through AdapterHelper.SetField in three ranges.
 */
using System;
using Pity;
using Pity.eDek;

namespace PIT_37
{
    public class Pit_D_Adapter
    {
        /// <summary>
        /// Builds the PIT/D attachment from a document; the header variant is fixed at 20.
        /// </summary>
        public static Zalacznik_PIT_D GetZalacznik_PIT_D(Document doc)
        {
            Zalacznik_PIT_D zal = new Zalacznik_PIT_D();
            zal.Naglowek = new TNaglowek_PIT_D();
            zal.Naglowek.KodFormularza = new TNaglowek_PIT_DKodFormularza();
            zal.Naglowek.WariantFormularza = 20;

            zal.PozycjeSzczegolowe = new Zalacznik_PIT_DPozycjeSzczegolowe();

            // Set Podmiot1
            Zalacznik_PIT_DPodmiot1 pod1 = new Zalacznik_PIT_DPodmiot1();
            pod1.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            pod1.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
            zal.Podmiot1 = pod1;

            // Set Podmiot2
            if (!doc.Podatnik)
            {
                // When doc.Podatnik is true, Podmiot2 stays null and is left out of the XML.
                Zalacznik_PIT_DPodmiot2 pod2 = new Zalacznik_PIT_DPodmiot2();
                pod2.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
                pod2.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
                zal.Podmiot2 = pod2;
            }

            // Bounds are inclusive: positions 32 through 38, seven calls.
            for (int i = 32; i <= 38; i++)
                AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

            // Positions 40 to 48 are copied only when position 39 has text; otherwise they are
            // skipped even if filled.
            string p39 = doc.GetField("39").Value.ToString();
            if (!String.IsNullOrEmpty(p39))
            {
                // P_39 takes the text directly instead of going through SetField.
                zal.PozycjeSzczegolowe.P_39 = p39;
                for (int i = 40; i <= 48; i++)
                    AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);
            }

            // Positions 49 to 57 are copied whatever position 39 holds.
            for (int i = 49; i <= 57; i++)
                AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

            return zal;
        }
    }
}
