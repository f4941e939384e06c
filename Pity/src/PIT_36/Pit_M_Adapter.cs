/*
 * Builds a Zalacznik_PIT_M object from a filled form. It sets a header with variant 4 and fills
 * the taxpayer block from fields 1 and 3 to 6. Detail positions 7 to 28 and 30 to 31 are copied by
 * number through AdapterHelper.SetField, while position 29 is set from two checkboxes instead.
 */
using System;
using Pity.eDek;

namespace PIT_36
{
    public class Pit_M_Adapter
    {
        public static Zalacznik_PIT_M GetZalacznik_PIT_M(Pity.Document doc)
        {
            Zalacznik_PIT_M pitm = new Zalacznik_PIT_M();
            pitm.Naglowek = new TNaglowek_PIT_M();
            pitm.Naglowek.KodFormularza = new TNaglowek_PIT_MKodFormularza();
            pitm.Naglowek.WariantFormularza = 4;

            // sekcja podmiot
            pitm.PozycjeSzczegolowe = new Zalacznik_PIT_MPozycjeSzczegolowe();
            Zalacznik_PIT_MPodmiot1 podmiot = new Zalacznik_PIT_MPodmiot1();
            // Dashes are removed, so "12-34" becomes "1234".
            podmiot.NIP = doc.GetField("1").Value.ToString().Replace("-", "");
            podmiot.ImiePierwsze = doc.GetField("4").Value.ToString();
            podmiot.Nazwisko = doc.GetField("3").Value.ToString();
            podmiot.DataUrodzenia = PitAdapter.GetDate(doc.GetField("5").Value.ToString());
            podmiot.PESEL = doc.GetField("6").Value.ToString();
            pitm.Podmiot1 = podmiot;
            // sekcja podmiot

            // sekcja gledziki -------------------------------------------
            for (int i = 7; i <= 28; ++i)
            {
                AdapterHelper.SetField(doc, pitm.PozycjeSzczegolowe, i);
            }

            // Choice 2 is checked last and wins when both boxes are set; with neither box set,
            // P_29 keeps its default. The cast fails if a checkbox value is not a bool.
            if ((bool)doc.GetField("29.1").Value)
                pitm.PozycjeSzczegolowe.P_29 = 1;

            if ((bool)doc.GetField("29.2").Value)
                pitm.PozycjeSzczegolowe.P_29 = 2;

            for (int i = 30; i <= 31; ++i)
            {
                AdapterHelper.SetField(doc, pitm.PozycjeSzczegolowe, i);
            }
            // sekcja gledziki ------------------------------------------------
                        
            return pitm;
        }
    }
}
