/*
 * Fills a Zalacznik_PIT_B from a Pity.Document for the PIT_36L namespace: a variant 10 header,
 * fixed positions 3, 8 to 13 and 53 to 55, then four numbered groups. Each group is copied through
 * AdapterHelper.SetField only when its first few fields are all entered.
 */
using System;

namespace PIT_36L
{
	/// <summary>
	/// Same mapping as the PIT_36 adapter but without the identity block; the PIT-36L PIT/B
	/// element has no Podmiot1.
	/// </summary>
	public class Pit_B_Adapter
	{
        public static Zalacznik_PIT_B GetZalacznik_PIT_B(Pity.Document doc)
		{
            Zalacznik_PIT_B zal = new Zalacznik_PIT_B();

            zal.Naglowek = new TNaglowek_PIT_B();
			zal.Naglowek.KodFormularza = new TNaglowek_PIT_BKodFormularza();
            zal.Naglowek.WariantFormularza = 10;

            zal.PozycjeSzczegolowe = new Zalacznik_PIT_BPozycjeSzczegolowe();

			zal.PozycjeSzczegolowe.P_3 = doc.GetField("3").Value.ToString();
            zal.PozycjeSzczegolowe.P_8 = doc.GetField("8").Value.ToString();
            zal.PozycjeSzczegolowe.P_9 = doc.GetField("9").Value.ToString();
            zal.PozycjeSzczegolowe.P_10 = doc.GetField("10").Value.ToString();
			// Numeric positions go through Convert.ToDecimal, so a null value becomes 0 and
			// non-numeric text throws.
			zal.PozycjeSzczegolowe.P_11 = Convert.ToDecimal(doc.GetField("11").Value);
			zal.PozycjeSzczegolowe.P_12 = Convert.ToDecimal(doc.GetField("12").Value);
			zal.PozycjeSzczegolowe.P_13 = Convert.ToDecimal(doc.GetField("13").Value);
			zal.PozycjeSzczegolowe.P_53 = Convert.ToDecimal(doc.GetField("53").Value);
			zal.PozycjeSzczegolowe.P_54 = Convert.ToDecimal(doc.GetField("54").Value);
			zal.PozycjeSzczegolowe.P_55 = Convert.ToDecimal(doc.GetField("55").Value);

			// Each guard checks a shorter range than it copies; for example, 20 to 24 must be
			// entered before 20 to 30 are sent.
			if (doc.IsAllEntered(14, 16)) // rozdzial 5.4
				for (int i = 14; i <= 19; ++i)
					Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

			if (doc.IsAllEntered(20, 24)) // rozdzial 5.3
				for (int i = 20; i <= 30; ++i)
					Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

			if (doc.IsAllEntered(31, 35)) // rozdzial 5.2
				for (int i = 31; i <= 40; ++i)
					Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

			if (doc.IsAllEntered(42, 46)) // rozdzial 5.1
				for (int i = 42; i <= 52; ++i)
					Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);

			return zal;
		}
	}
}
