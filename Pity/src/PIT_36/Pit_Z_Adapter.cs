/*
 * Builds a PIT-Z attachment object from a form document. It creates the header and detail
 * containers, then fills the person's identity from fields 1 and 3 to 6. Detail positions are
 * copied by number through AdapterHelper.SetField. Positions 28 and 29 are the one exception and
 * are written only as a pair.
 */
using System;
using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

using Pity.eDek;
using PIT_36L;

namespace PIT_36
{
    public class Pit_Z_Adapter
    {
        public static Zalacznik_PIT_Z GetZalacznik_PIT_Z(Pity.Document doc)
        {
            Zalacznik_PIT_Z zal = new Zalacznik_PIT_Z();

            zal.Naglowek = new TNaglowek_PIT_Z();

            zal.Naglowek.KodFormularza = new TNaglowek_PIT_ZKodFormularza();

            zal.PozycjeSzczegolowe = new Zalacznik_PIT_ZPozycjeSzczegolowe();

            TIdentyfikatorOsobyFizycznej podmiot = new TIdentyfikatorOsobyFizycznej();

            // Hyphens are removed so that only the digits of field 1 reach the NIP element.
            podmiot.NIP = doc.GetField("1").Value.ToString().Replace("-", ""); //5 - 7
            podmiot.ImiePierwsze = doc.GetField("4").Value.ToString(); //8 - 9
            podmiot.Nazwisko = doc.GetField("3").Value.ToString(); //10 - 12
            podmiot.DataUrodzenia = PitAdapter.GetDate(doc.GetField("5").Value.ToString());// 13 - 15
            podmiot.PESEL = doc.GetField("6").Value.ToString(); //16 - 20
            zal.Podmiot1 = podmiot;

            int i;
            // Each document field number from 7 to 27 is handed to SetField together with the
            // target object. The field number alone selects what gets filled.
            for (i = 7; i <= 27; i++)//21 - 41, add 14
            {
                AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);
            }

            //PK samochód
            string rok = doc.GetField("28").Value.ToString();
            // P_29 is sent only together with the year in P_28; without one both stay unset
            // and Specified stays false.
            if (!String.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_28 = rok;
                // Convert.ToDecimal throws when field 29 holds text that is not a number. This is
                // reached only when field 28 is non-empty.
                zal.PozycjeSzczegolowe.P_29 = Convert.ToDecimal(doc.GetField("29").Value);
                zal.PozycjeSzczegolowe.P_29Specified = true;
            }

            //inne
            for (i = 30; i <= 36; i++)//42 - 48, add 14
            {
                AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);
            }

            return zal;
        }
    }
}
