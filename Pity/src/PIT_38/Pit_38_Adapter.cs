/*
 * Turns a filled-in form document into a Deklaracja object and returns it serialized as bytes
 * through GetBuffer. The header, taxpayer identity and address come from PitAdapter helpers,
 * positions 21 to 57 are copied one by one, and the later positions are mapped by hand, some only
 * when non-empty or positive. Four pairs of positions each share one choice slot that holds
 * whichever position of the pair is filled. When docCount is above one, every PIT_ZG child
 * document of doc is converted through Pit_ZG_Adapter and attached.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Pity;
using Pity.eDek;
using Pity.Facade;
using PIT_36L;

namespace PIT_38
{
    public class Pit_38_Adapter : PitAdapter
    {
        public override byte[] SerializeDocument(Document doc, int docCount, decimal kwota)
        {
            Deklaracja dek = new Deklaracja();
            dek.Naglowek = new TNaglowek();
            dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dek.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            
            dek.Naglowek.CelZlozenia.Value = 1;
            dek.Naglowek.KodUrzedu = PitAdapter.GetUsCode(doc, "5");
            dek.Naglowek.Rok = doc.GetField("4").Value.ToString();
            dek.Naglowek.WariantFormularza = 5;

            dek.Podmiot1 = new DeklaracjaPodmiot1();
            dek.Podmiot1.OsobaFizyczna = PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            dek.Podmiot1.AdresZamieszkania = PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();
            
            // Copies positions 21 through 57 through AdapterHelper.SetField; the choice slots Item
            // to Item3 are assigned after this loop.
            for (int i = 21; i <= 57; i++)
                AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i);
            
            // Positions 27 and 28 share one choice slot, and the element name records which
            // position Item holds. When both are positive, 28 is checked second and replaces 27;
            // when neither is, Item stays unset. Example: 27 = 0 and 28 = 150 gives
            // ItemElementName P_28 and Item 150.
            decimal p1 = Convert.ToDecimal(doc.GetField("27").Value);
            decimal p2 = Convert.ToDecimal(doc.GetField("28").Value);
            if (p1 > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_27;
                dek.PozycjeSzczegolowe.Item = p1;
            }
            if (p2 > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_28;
                dek.PozycjeSzczegolowe.Item = p2;
            }

            // Same pairing rule for 35 and 36 into Item1; 42/43 into Item2 and 44/45 into Item3
            // follow it too.
            p1 = Convert.ToDecimal(doc.GetField("35").Value);
            p2 = Convert.ToDecimal(doc.GetField("36").Value);
            if (p1 > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_35;
                dek.PozycjeSzczegolowe.Item1 = p1;
            }
            if (p2 > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_36;
                dek.PozycjeSzczegolowe.Item1 = p2;
            }

            p1 = Convert.ToDecimal(doc.GetField("42").Value);
            p2 = Convert.ToDecimal(doc.GetField("43").Value);
            if (p1 > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_42;
                dek.PozycjeSzczegolowe.Item2 = p1;
            }
            if (p2 > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_43;
                dek.PozycjeSzczegolowe.Item2 = p2;
            }

            p1 = Convert.ToDecimal(doc.GetField("44").Value);
            p2 = Convert.ToDecimal(doc.GetField("45").Value);
            if (p1 > 0)
            {
                dek.PozycjeSzczegolowe.Item3ElementName = Item3ChoiceType.P_44;
                dek.PozycjeSzczegolowe.Item3 = p1;
            }
            if (p2 > 0)
            {
                dek.PozycjeSzczegolowe.Item3ElementName = Item3ChoiceType.P_45;
                dek.PozycjeSzczegolowe.Item3 = p2;
            }
            
            string p58 = doc.GetField("58").Value.ToString();
            if (!String.IsNullOrEmpty(p58))
            {
                dek.PozycjeSzczegolowe.P_58 = p58;
            }

            string p59 = doc.GetField("59").Value.ToString();
            if (!String.IsNullOrEmpty(p59))
            {
                // Spaces are stripped before storing, so "12 3456 7890" becomes "1234567890".
                dek.PozycjeSzczegolowe.P_59 = p59.Replace(" ", "");
            }

            // P_60 is set on every call; Convert.ToDecimal returns 0 for a null value.
            dek.PozycjeSzczegolowe.P_60 = Convert.ToDecimal(doc.GetField("60").Value);

            string p61 = doc.GetField("61").Value.ToString();
            if (!String.IsNullOrEmpty(p61))
            {
                dek.PozycjeSzczegolowe.P_61 = p61;
            }

            string p62 = doc.GetField("62").Value.ToString();
            if (!String.IsNullOrEmpty(p62))
            {
                dek.PozycjeSzczegolowe.P_62 = p62;
            }

            // The cast requires the value to be a boxed bool; P_63Specified must be set with the
            // value, or XmlSerializer leaves out the optional P_63 element.
            if ((bool)doc.GetField("63").Value)
            {
                dek.PozycjeSzczegolowe.P_63 = 1;
                dek.PozycjeSzczegolowe.P_63Specified = true;
            }

            // Convert.ToSByte throws OverflowException outside -128 to 127; only a positive result
            // is written and flagged as specified.
            sbyte p64 = Convert.ToSByte(doc.GetField("64").Value); 
            if (p64 > 0)
            {
                dek.PozycjeSzczegolowe.P_64 = p64;
                dek.PozycjeSzczegolowe.P_64Specified = true;
            }

            dek.PozycjeSzczegolowe.P_65 = doc.GetField("65").Value.ToString();
            // Both statement members are fixed enum values, the same for every document.
            dek.Pouczenie = DeklaracjaPouczenie.Wprzypadkuniewpłaceniawobowiązującychterminachkwotzpoz444657lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm;
            dek.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością;

            dek.DaneAutoryzujace = GetDaneAutoryzujące(doc, kwota);
            // Attachments are built only when more than one document is counted; the array is
            // sized to the PIT_ZG children found, so no children gives an empty array.
            if (docCount > 1)
            {
                dek.Zalaczniki = new DeklaracjaZalaczniki();
                List<Document> pitChildDocuments = Document.GetChildDocuments(doc, DocType.PIT_ZG_Document);
                dek.Zalaczniki.Zalacznik_PIT_ZG = new Zalacznik_PIT_ZG[pitChildDocuments.Count];
                int index = 0;
                foreach (Document child in pitChildDocuments)
                {
                    dek.Zalaczniki.Zalacznik_PIT_ZG[index++] = Pit_ZG_Adapter.GetZalacznik_PIT_ZG(child);
                }
            }

            return GetBuffer(dek, typeof(Deklaracja));
        }

    }
}
