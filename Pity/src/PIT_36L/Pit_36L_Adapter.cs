/*
 * Turns a filled Pity.Document into a Deklaracja object and serializes it to bytes through
 * PitAdapter.GetBuffer. The header, taxpayer identity and address come from shared PitAdapter
 * helpers. Ticked boxes become flag positions with their Specified companions, and fields 24 to
 * 104 go through AdapterHelper.SetField. Three pairs of amounts fill the either-or Item, Item1 and
 * Item2 slots. When docCount exceeds 1, the PIT_ZG, PIT_B and PIT_Z child documents are converted
 * by their own adapters and placed under Zalaczniki before serialization.
 */
using System;
using System.Collections.Generic;

namespace PIT_36L
{
    public class Pit_36L_Adapter : Pity.eDek.PitAdapter
    {
        /// <summary>
        /// docCount only decides whether attachments are built, and kwota is only passed on to
        /// GetDaneAutoryzujące.
        /// </summary>
        public override byte[] SerializeDocument(Pity.Document doc, int docCount, decimal kwota)
        {
            Deklaracja dek = new Deklaracja();

            dek.Naglowek = new TNaglowek();
            dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dek.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            dek.Naglowek.CelZlozenia.Value = 1;
            dek.Naglowek.KodUrzedu = Pity.eDek.PitAdapter.GetUsCode(doc, "5");
            dek.Naglowek.Rok = doc.GetField("4").Value.ToString();
            dek.Naglowek.WariantFormularza = 5;

            DeklaracjaPodmiot1 p1 = new DeklaracjaPodmiot1();
            dek.Podmiot1 = p1;
            p1.OsobaFizyczna = Pity.eDek.PitAdapter.GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            dek.Podmiot1.AdresZamieszkania = Pity.eDek.PitAdapter.GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();

            #region P_21
            // The field's Value must box a bool, or the cast throws. P_21 and P_21Specified are
            // set only when the box is ticked; otherwise both keep their defaults.
            if ((bool)doc.GetField("21").Value)
            {
                dek.PozycjeSzczegolowe.P_21 = 1;
                dek.PozycjeSzczegolowe.P_21Specified = true;
            }
            #endregion

            #region P_22 P_23
            if ((bool)doc.GetField("22").Value)
            {
                dek.PozycjeSzczegolowe.P_22 = 1;
                dek.PozycjeSzczegolowe.P_22Specified = true;
                // Field 23 is read only when box 22 is ticked, and an empty year leaves P_23
                // unassigned rather than set to "".
                string rok = doc.GetField("23").Value.ToString();
                if (!string.IsNullOrEmpty(rok))
                {
                    dek.PozycjeSzczegolowe.P_23 = rok;
                }
            }
            #endregion

            // Covers 24 through 104 inclusive, which is 81 calls. The positions assigned by hand
            // below run afterwards, so their values are the ones that remain.
            for (int i = 24; i <= 104; i++)
            {
                Pity.eDek.AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i);
            }

            dek.PozycjeSzczegolowe.P_34A = "0";
            #region
            //57 i 58 lub 65 i 66 lub 67 i 68
            decimal value;
            decimal value1;

            value = Convert.ToDecimal(doc.GetField("57").Value);
            value1 = Convert.ToDecimal(doc.GetField("58").Value);
            // Each pair shares one choice slot, so the second amount wins when both are positive.
            // For example, 57 = 100 and 58 = 200 gives P_58 with 200. When neither amount is above
            // zero, the slot is left unset. Convert.ToDecimal turns a null Value into 0.
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_57;
                dek.PozycjeSzczegolowe.Item = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_58;
                dek.PozycjeSzczegolowe.Item = value1;
            }

            value = Convert.ToDecimal(doc.GetField("65").Value);
            value1 = Convert.ToDecimal(doc.GetField("66").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_65;
                dek.PozycjeSzczegolowe.Item1 = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_66;
                dek.PozycjeSzczegolowe.Item1 = value1;
            }

            value = Convert.ToDecimal(doc.GetField("67").Value);
            value1 = Convert.ToDecimal(doc.GetField("68").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_67;
                dek.PozycjeSzczegolowe.Item2 = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_68;
                dek.PozycjeSzczegolowe.Item2 = value1;
            }
            #endregion

            #region P_105 - P_115
            // Empty text fields are skipped, so those positions stay unassigned instead of holding
            // "".
            string text = doc.GetField("105").Value.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                dek.PozycjeSzczegolowe.P_105 = text;
            }
            text = doc.GetField("106").Value.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                // Spaces are removed, so "12 34 56" is stored as "123456".
                dek.PozycjeSzczegolowe.P_106 = text.Replace(" ", "");
            }
            // P_107 is always assigned, and a null Value becomes 0.
            dek.PozycjeSzczegolowe.P_107 = Convert.ToDecimal(doc.GetField("107").Value);
            text = doc.GetField("108").Value.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                dek.PozycjeSzczegolowe.P_108 = text;
            }
            text = doc.GetField("109").Value.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                dek.PozycjeSzczegolowe.P_109 = text;
            }
            if ((bool)doc.GetField("110").Value)
            {
                dek.PozycjeSzczegolowe.P_110 = 1;
                dek.PozycjeSzczegolowe.P_110Specified = true;
            }
            dek.PozycjeSzczegolowe.P_111 = doc.GetField("111").Value.ToString();
            // Convert.ToSByte throws OverflowException outside -128..127 and FormatException for
            // non-numeric text. A count of zero or less leaves P_112 and its Specified flag unset.
            sbyte count = Convert.ToSByte(doc.GetField("112").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_112 = count;
                dek.PozycjeSzczegolowe.P_112Specified = true;
            }
            dek.PozycjeSzczegolowe.P_113 = doc.GetField("113").Value.ToString();
            count = Convert.ToSByte(doc.GetField("114").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_114 = count;
                dek.PozycjeSzczegolowe.P_114Specified = true;
            }
            dek.PozycjeSzczegolowe.P_116 = doc.GetField("116").Value.ToString();
            dek.PozycjeSzczegolowe.P_115 = doc.GetField("115").Value.ToString();
            #endregion
                                                  
            dek.Pouczenie = DeklaracjaPouczenie.ZostałemyPouczeni;
            dek.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością;

            // The only place kwota is used.
            dek.DaneAutoryzujace = Pity.eDek.PitAdapter.GetDaneAutoryzujące(doc, kwota);

            // With docCount at 1 or less, no Zalaczniki element is created, even if child
            // documents exist.
            if (docCount > 1)  //nalezy do strukturze glownej dodac zalaczniki
            {
                dek.Zalaczniki = new DeklaracjaZalaczniki();
                List<Pity.Document> docs;
                List<Pity.Document> childDocuments = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_ZG_Document);
                // The array is sized to the child count, so no PIT_ZG children give a zero-length
                // array.
                dek.Zalaczniki.Zalacznik_PIT_ZG = new Zalacznik_PIT_ZG[childDocuments.Count];
                int i = 0;
                foreach (Pity.Document doc1 in childDocuments)
                {
                    dek.Zalaczniki.Zalacznik_PIT_ZG[i++] = Pit_ZG_Adapter.GetZalacznik_PIT_ZG(doc1);
                }
                docs = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_B_Document);
                dek.Zalaczniki.Zalacznik_PIT_B = new Zalacznik_PIT_B[docs.Count];
                i = 0;
                foreach (Pity.Document doc1 in docs)
                {
                    dek.Zalaczniki.Zalacznik_PIT_B[i++] = Pit_B_Adapter.GetZalacznik_PIT_B(doc1);
                }
                docs = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_Z_Document);
                // Each pass assigns the attachment built from docs[0]. With PIT_Z children, the
                // result is the first child's attachment; with none, Zalacznik_PIT_Z stays
                // unassigned.
                foreach (Pity.Document doc1 in docs)
                {
                    dek.Zalaczniki.Zalacznik_PIT_Z = Pit_Z_Adapter.GetZalacznik_PIT_Z(docs[0]);
                }
            }

            //serializacja
            return Pity.eDek.PitAdapter.GetBuffer(dek, typeof(Deklaracja));
        }
    }
}
