/*
 * Builds a PIT-ZG attachment with form variant 3. It puts the country code taken from field 7 into
 * P_8, then copies document fields 32 and 33 by number through AdapterHelper.SetField.
 */
using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using PIT_36L;

namespace PIT_38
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
            for (int i = 32; i <= 33; i++)//32 - 33
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalZG.PozycjeSzczegolowe, i);
            }

            return zalZG;
        }
    }
}
