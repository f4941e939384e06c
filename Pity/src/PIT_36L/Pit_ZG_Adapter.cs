/*
 * Builds a Zalacznik_PIT_ZG from a Pity.Document: it creates the header with form variant 3, sets
 * P_8 from the document's country code for key "7", then copies positions 30 and 31 into the
 * detail section through AdapterHelper.SetField.
 */
namespace PIT_36L {
	public class Pit_ZG_Adapter {

		public static Zalacznik_PIT_ZG GetZalacznik_PIT_ZG(Pity.Document doc)
		{
			Zalacznik_PIT_ZG zal = new Zalacznik_PIT_ZG();
			zal.Naglowek = new TNaglowek_PIT_ZG();
			zal.Naglowek.KodFormularza = new TNaglowek_PIT_ZGKodFormularza();
			zal.Naglowek.WariantFormularza = 3;
			zal.PozycjeSzczegolowe = new Zalacznik_PIT_ZGPozycjeSzczegolowe();

			zal.PozycjeSzczegolowe.P_8 = Pity.eDek.PitAdapter.GetCountryCode(doc, "7");

			for (int i = 30; i <= 31; ++i)
				Pity.eDek.AdapterHelper.SetField(doc, zal.PozycjeSzczegolowe, i);


			return zal;

		}
	}
}
