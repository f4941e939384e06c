/*
 * Turns a filled-in form Document into a Deklaracja object and serializes it to bytes through
 * GetBuffer. The header and taxpayer data come from helper methods of the PitAdapter base.
 * Positions 21 to 50 are copied generically through AdapterHelper.SetField. The positions after
 * that are set one by one: choice pairs, optional strings, flags and the fixed statement texts.
 * When docCount is above 1, each child PIT/ZG document is converted by Pit_ZG_Adapter and
 * attached.
 */
using System;
using System.Collections.Generic;
using Pity;
using Pity.eDek;
using PIT_36L;

namespace PIT_39
{
    public class Pit_39_Adapter : PitAdapter
    {
        public override byte[] SerializeDocument(Pity.Document doc, int docCount, decimal kwota)
        {
            Deklaracja dekl = new Deklaracja();
            dekl.Naglowek = new TNaglowek();
            dekl.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dekl.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            dekl.Naglowek.CelZlozenia.Value = 1;
            // The office code is read from form field "5" and the year from field "4".
            dekl.Naglowek.KodUrzedu = GetUsCode(doc, "5");
            dekl.Naglowek.Rok = doc.GetField("4").Value.ToString();
            dekl.Naglowek.WariantFormularza = 1;

            dekl.Podmiot1 = new DeklaracjaPodmiot1();
            dekl.Podmiot1.OsobaFizyczna = GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            dekl.Podmiot1.AdresZamieszkania = GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            dekl.PozycjeSzczegolowe = new PozycjeSzczegolowe();

            // Thirty calls, one for each position from 21 to 50 inclusive.
            for (int i = 21; i <= 50; i++)
            {
                AdapterHelper.SetField(doc, dekl.PozycjeSzczegolowe, i);
            }
            decimal toPay = Convert.ToDecimal(doc.GetField("35").Value);
            decimal overpaid = Convert.ToDecimal(doc.GetField("36").Value);
            // Item holds only one of P_35 or P_36. When both are positive, the P_36 block runs
            // last and overwrites P_35. When neither is positive, Item stays unset. For example,
            // 35=120 and 36=0 emits P_35 with 120.
            if (toPay > 0)
            {
                dekl.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_35;
                dekl.PozycjeSzczegolowe.Item = toPay;
            }

            if (overpaid > 0)
            {
                dekl.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_36;
                dekl.PozycjeSzczegolowe.Item = overpaid;
            }

            // The same single-slot choice, between P_37 and P_38, is stored in Item1.
            toPay = Convert.ToDecimal(doc.GetField("37").Value);
            overpaid = Convert.ToDecimal(doc.GetField("38").Value);
            if (toPay > 0)
            {
                dekl.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_37;
                dekl.PozycjeSzczegolowe.Item1 = toPay;
            }

            if (overpaid > 0)
            {
                dekl.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_38;
                dekl.PozycjeSzczegolowe.Item1 = overpaid;
            }



            // Empty strings are not assigned, so the property keeps its default and the position
            // is left out.
            string val = doc.GetField("51").Value.ToString();
            if (!string.IsNullOrEmpty(val))
            {
                dekl.PozycjeSzczegolowe.P_51 = val;
            }

            val = doc.GetField("52").Value.ToString();
            if (!string.IsNullOrEmpty(val))
            {
                // Spaces are stripped, e.g. "12 3456" is sent as "123456".
                dekl.PozycjeSzczegolowe.P_52 = val.Replace(" ", "");
            }

            // P_53 is always assigned, even when the value is 0.
            dekl.PozycjeSzczegolowe.P_53 = Convert.ToDecimal(doc.GetField("53").Value);

            val = doc.GetField("54").Value.ToString();
            if (!string.IsNullOrEmpty(val))
            {
                dekl.PozycjeSzczegolowe.P_54 = val;
            }

            val = doc.GetField("55").Value.ToString();
            if (!string.IsNullOrEmpty(val))
            {
                dekl.PozycjeSzczegolowe.P_55 = val;
            }


            // Field 56 must hold a bool for this cast. Setting P_56Specified is what makes
            // XmlSerializer write P_56.
            if ((bool)doc.GetField("56").Value)
            {
                dekl.PozycjeSzczegolowe.P_56 = 1;
                dekl.PozycjeSzczegolowe.P_56Specified = true;
            }
         

            // Convert.ToSByte throws for values outside -128..127.
            sbyte p57 = Convert.ToSByte(doc.GetField("57").Value);

            //as usi żądają wypełnienia pola nawet jak nie zaznaczono to 
            //nie wysyłajmy wartośc domyślnej
            if (p57 > 0)
            {
                dekl.PozycjeSzczegolowe.P_57 = p57;
                dekl.PozycjeSzczegolowe.P_57Specified = true;
            }

            // P_58 is always assigned, even when the text is empty.
            dekl.PozycjeSzczegolowe.P_58 = doc.GetField("58").Value.ToString();

            // Both statement texts are fixed enum values, whatever the document holds.
            dekl.Pouczenie = DeklaracjaPouczenie.Wprzypadkuniewpłaceniawobowiązującychterminachkwotzpoz373950lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm;
            dekl.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością;

            // The amount passed into this method goes only into the authorization data.
            dekl.DaneAutoryzujace = GetDaneAutoryzujące(doc, kwota);

            // jeśli jest jakiś załącznik PIT/ZG to go włącz do wysyłki
            if (docCount > 1)
            {
                dekl.Zalaczniki = new DeklaracjaZalaczniki();
                
                List<Document> childPITZG = Document.GetChildDocuments(doc, DocType.PIT_ZG_Document);

                // The array is sized to the PIT/ZG children found. With docCount above 1 but no
                // such child, it is empty.
                dekl.Zalaczniki.Zalacznik_PIT_ZG = new Zalacznik_PIT_ZG[childPITZG.Count];
                int j = 0;

                foreach (Document pitzg in childPITZG)
                {
                    // j fills the slots in the order GetChildDocuments returns them.
                    dekl.Zalaczniki.Zalacznik_PIT_ZG[j++] = Pit_ZG_Adapter.GetZalacznik_PIT_ZG(pitzg);
                }
            
            }

            // The Deklaracja type passed here drives the XML serialization.
            return GetBuffer(dekl, typeof(Deklaracja));
        }
    }
}
