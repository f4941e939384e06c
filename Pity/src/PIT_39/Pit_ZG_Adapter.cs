/*
 * Builds a PIT-ZG attachment with form variant 3. It puts the country code from field 7 into P_8,
 * then copies document fields 34 and 35 by number.
 */
using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using PIT_36L;

namespace PIT_39
{
    public class Pit_ZG_Adapter
    {
        public static Zalacznik_PIT_ZG GetZalacznik_PIT_ZG(Pity.Document doc)
        {
            Zalacznik_PIT_ZG zalZG = new Zalacznik_PIT_ZG();

            zalZG.Naglowek = new TNaglowek_PIT_ZG();


            zalZG.Naglowek.KodFormularza = new TNaglowek_PIT_ZGKodFormularza();

            zalZG.Naglowek.WariantFormularza = 3;

            zalZG.PozycjeSzczegolowe = new Zalacznik_PIT_ZGPozycjeSzczegolowe();

            zalZG.PozycjeSzczegolowe.P_8 = Pity.eDek.PitAdapter.GetCountryCode(doc, "7");
            for (int i = 34; i <= 35; i++)//34 - 35
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalZG.PozycjeSzczegolowe, i);
            }

            return zalZG;
        }
    }
}
