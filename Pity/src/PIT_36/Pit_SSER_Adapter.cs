/*
 * Builds the SSER attachment from a Pity.Document: a variant 2 header with a period taken from
 * fields 4 and 5, then the person block, then the numbered positions. The person block is read
 * from doc.MasterDocument rather than from this document, for the taxpayer or the spouse depending
 * on doc.Podatnik. Positions 13 to 17 and 21 to 77 are copied unconditionally through
 * AdapterHelper.SetField, while 18 to 20, 78 to 82 and 83 to 87 are guarded.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace PIT_36
{
    public class Pit_SSER_Adapter
    {
        public static Zalacznik_SSER GetZalacznik_PIT_SSER(Pity.Document doc) 
        {
            Zalacznik_SSER sser = new Zalacznik_SSER();

            sser.Naglowek = new TNaglowek_SSER();
            sser.Naglowek.KodFormularza = new TNaglowek_SSERKodFormularza();
            sser.Naglowek.WariantFormularza = 2;

            sser.Naglowek.OkresOd = new TNaglowek_SSEROkresOd();
            sser.Naglowek.OkresOd.Value = Pity.eDek.PitAdapter.GetDate(doc.GetField("4").Value.ToString());
            sser.Naglowek.OkresDo = new TNaglowek_SSEROkresDo();
            sser.Naglowek.OkresDo.Value = Pity.eDek.PitAdapter.GetDate(doc.GetField("5").Value.ToString());

            sser.PozycjeSzczegolowe = new Zalacznik_SSERPozycjeSzczegolowe();

            Zalacznik_SSERPodmiot1 podmiot1 = new Zalacznik_SSERPodmiot1();
            string person = "Podatnik";
            // Only an explicit false switches to the spouse; any other value keeps the taxpayer.
            if (doc.Podatnik == false)
                person = "Malzonek";
            podmiot1.Item = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej(person, doc.MasterDocument);

            sser.Podmiot1 = podmiot1;

            sser.PozycjeSzczegolowe.P_6a = 1;
            sser.PozycjeSzczegolowe.P_7 = doc.GetField("7").Value.ToString();
            string text = doc.GetField("8").Value.ToString();
            // An empty field 8 leaves P_8 unset rather than set to an empty string.
            if (!string.IsNullOrEmpty(text))
                sser.PozycjeSzczegolowe.P_8 = doc.GetField("8").Value.ToString();

            sser.PozycjeSzczegolowe.P_9 = Pity.eDek.PitAdapter.GetDate(doc.GetField("9").Value.ToString());
            sser.PozycjeSzczegolowe.P_10 = Pity.eDek.PitAdapter.GetDate(doc.GetField("10").Value.ToString());
            sser.PozycjeSzczegolowe.P_11 = Pity.eDek.PitAdapter.GetDate(doc.GetField("11").Value.ToString());
            // P_11 is assigned either way; its Specified flag is what marks it present, and that
            // flag is false when field 11 is empty.
            sser.PozycjeSzczegolowe.P_11Specified = !doc.GetField("11").IsEmpty();

            // If both boxes 12.1 and 12.2 are ticked, the later check wins and P_12 is 2; if
            // neither is ticked, P_12 keeps its default.
            if ((bool)doc.GetField("12.1").Value)
                sser.PozycjeSzczegolowe.P_12 = 1;

            if ((bool)doc.GetField("12.2").Value)
                sser.PozycjeSzczegolowe.P_12 = 2;
            
            for (int i = 13; i <= 17; ++i)
                Pity.eDek.AdapterHelper.SetField(doc, sser.PozycjeSzczegolowe, i);

            // The "Inne" text reuses the same variable; positions 18 to 20 are copied only when it
            // is not empty, so they never go out without the text they describe.
            text = doc.GetField("Inne").Value.ToString();
    
            if (!string.IsNullOrEmpty(text))
            {
                sser.PozycjeSzczegolowe.P_18A = text;
                for (int i = 18; i <= 20; ++i)
                    Pity.eDek.AdapterHelper.SetField(doc, sser.PozycjeSzczegolowe, i);
            }

            for (int i = 21; i <= 77; ++i)
                Pity.eDek.AdapterHelper.SetField(doc, sser.PozycjeSzczegolowe, i);

            // Each of these two groups is all-or-nothing: its positions are copied only when every
            // one in the range is entered.
            if (doc.IsAllEntered(78, 82))
                for (int i = 78; i <= 82; ++i)
                    Pity.eDek.AdapterHelper.SetField(doc, sser.PozycjeSzczegolowe, i);

            if (doc.IsAllEntered(83, 87))
                for (int i = 83; i <= 87; ++i)
                    Pity.eDek.AdapterHelper.SetField(doc, sser.PozycjeSzczegolowe, i);

            return sser;
            }
        }
}
