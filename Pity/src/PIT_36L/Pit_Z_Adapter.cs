using System;

namespace PIT_36L
{
    /// <summary>
    /// Builds the PIT/Z attachment of PIT-36L: the PIT-36 mapping for the boxes this attachment
    /// has (24..36); it carries no identity block.
    /// </summary>
    public class Pit_Z_Adapter
    {
        public static Zalacznik_PIT_Z GetZalacznik_PIT_Z(Pity.Document doc)
        {
            Zalacznik_PIT_Z zal = new Zalacznik_PIT_Z();
            zal.Naglowek = new TNaglowek_PIT_Z();
            zal.Naglowek.KodFormularza = new TNaglowek_PIT_ZKodFormularza();
            zal.PozycjeSzczegolowe = new Zalacznik_PIT_ZPozycjeSzczegolowe();

            for (int i = 24; i <= 27; i++)
                Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

            // P_29 goes out only together with the year in P_28.
            string rok = doc.GetField("28").Value.ToString();
            if (!String.IsNullOrEmpty(rok))
            {
                zal.PozycjeSzczegolowe.P_28 = rok;
                zal.PozycjeSzczegolowe.P_29 = Convert.ToDecimal(doc.GetField("29").Value);
                zal.PozycjeSzczegolowe.P_29Specified = true;
            }

            for (int i = 30; i <= 36; i++)
                Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

            return zal;
        }
    }
}
