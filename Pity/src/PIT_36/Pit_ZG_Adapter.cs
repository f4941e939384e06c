/*
 * Builds one Zalacznik_PIT_ZG attachment object from a child Pity.Document. The header gets
 * variant 3, the filer's identity comes from fields 1 and 3 to 6, and the country code comes from
 * field 7. Positions 9 to 29 are handed one by one to AdapterHelper.SetField. Pit_36L_Adapter
 * calls this once per PIT_ZG child document.
 */
using System;
using PIT_36L;

namespace PIT_36
{
    public class Pit_ZG_Adapter
    {
        public static Zalacznik_PIT_ZG GetZalacznik_PIT_ZG(Pity.Document doc)
        {
            Zalacznik_PIT_ZG zal = new Zalacznik_PIT_ZG();
            zal.Naglowek = new TNaglowek_PIT_ZG();
            zal.Naglowek.KodFormularza = new TNaglowek_PIT_ZGKodFormularza();
            zal.Naglowek.WariantFormularza = 3;

            zal.PozycjeSzczegolowe = new Zalacznik_PIT_ZGPozycjeSzczegolowe();

            Pity.eDek.TIdentyfikatorOsobyFizycznej podmiot = new Pity.eDek.TIdentyfikatorOsobyFizycznej();
            // Dashes are stripped from the NIP, so "12-34" becomes "1234". A null Value throws
            // here and on each following ToString call.
            podmiot.NIP = doc.GetField("1").Value.ToString().Replace("-", "");
            podmiot.ImiePierwsze = doc.GetField("4").Value.ToString();
            podmiot.Nazwisko = doc.GetField("3").Value.ToString();
            podmiot.DataUrodzenia = Pity.eDek.PitAdapter.GetDate(doc.GetField("5").Value.ToString());
            podmiot.PESEL = doc.GetField("6").Value.ToString();
            zal.Podmiot1 = podmiot;

            zal.PozycjeSzczegolowe.P_8 = Pity.eDek.PitAdapter.GetCountryCode(doc, "7");
            for (int i = 9; i <= 29; i++)
            {
                Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);
            }

            return zal;
        }

    }
}
