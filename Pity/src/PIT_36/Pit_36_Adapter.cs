/*
 * Builds a Deklaracja object from a form Document and returns it serialized as bytes. The single
 * override reads values by string keys through doc.GetField and AdapterHelper. It fills the
 * header, the taxpayer, an optional spouse and the detail positions, then, when docCount exceeds
 * 1, turns child documents into attachments through each attachment type's own adapter. GetUsCode,
 * GetIdentyfikatorOsobyFizycznej, GetOsobaFizycznaAdresZamieszkania, GetDaneAutoryzujące and
 * GetBuffer are not declared in this non-partial class, so they are inherited through PitAdapter.
 * The order of steps matters: the spouse section reads P_6, so the P_6 block must run first.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Pity;
using Pity.eDek;
using PIT_36L;
using PIT_37;

namespace PIT_36
{
    public class Pit_36_Adapter : PitAdapter
    {
        /// <summary>
        /// docCount only decides whether attachments are built, and kwota is only passed on to
        /// GetDaneAutoryzujące. Most fields are read with a direct cast or ToString on
        /// GetField(...).Value, so a missing or null field value throws here rather than being
        /// skipped.
        /// </summary>
        public override byte[] SerializeDocument(Document doc, int docCount, decimal kwota)
        {
            Deklaracja dek = new Deklaracja();

            #region Naglowek
            dek.Naglowek = new TNaglowek();
            dek.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            dek.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();

            // set to value 1 - declaration
            dek.Naglowek.CelZlozenia.Value = 1;

            // The tax office code is resolved from field key "9" by the inherited GetUsCode.
            dek.Naglowek.KodUrzedu = GetUsCode(doc, "9");
            // The year is copied as text from field "5"; a null Value throws at ToString.
            dek.Naglowek.Rok = doc.GetField("5").Value.ToString();
            // Fixed constant, set the same way for every document.
            dek.Naglowek.WariantFormularza = 14;
            #endregion

            #region Podmiot1
            dek.Podmiot1 = new DeklaracjaPodmiot1();
            #endregion

            #region Podmiot1 - OsobaFizyczna

            // Taxpayer identity and address are both built from the "Podatnik" group of fields.
            dek.Podmiot1.OsobaFizyczna = GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            dek.Podmiot1.AdresZamieszkania = GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);

            #endregion

            #region PozycjeSzczegolowe
            #region P6
            dek.PozycjeSzczegolowe = new PozycjeSzczegolowe();

            // The checkboxes are tested in order and each true one overwrites P_6, so the last
            // checked box wins. For example, with 6.2 and 6.4 both true, P_6 ends as 4. With none
            // checked, P_6 keeps its default. Each Value must be a boxed bool, or the cast throws.
            if ((bool)doc.GetField("6.1").Value)
            {
                dek.PozycjeSzczegolowe.P_6 = 1;
            }
            if ((bool)doc.GetField("6.2").Value)
            {
                dek.PozycjeSzczegolowe.P_6 = 2;
            }
            if ((bool)doc.GetField("6.3").Value)
            {
                dek.PozycjeSzczegolowe.P_6 = 3;
            }
            if ((bool)doc.GetField("6.4").Value)
            {
                dek.PozycjeSzczegolowe.P_6 = 4;
            }
            #endregion

            #region P7
            // XmlSerializer writes P_7 only when P_7Specified is true, so an unchecked box leaves
            // the element out rather than writing a zero.
            if ((bool)doc.GetField("7").Value)
            {
                dek.PozycjeSzczegolowe.P_7 = 1;
                dek.PozycjeSzczegolowe.P_7Specified = true;
            }
            #endregion

            #region P8
            if ((bool)doc.GetField("8").Value)
            {
                dek.PozycjeSzczegolowe.P_8 = 1;
                dek.PozycjeSzczegolowe.P_8Specified = true;
            }
            #endregion

            #region Podmiot2
            // The spouse section is created only for P_6 values 2 or 3, so it relies on the P6
            // block above having run. For 1, 4 or the default, Podmiot2 stays unset.
            if (dek.PozycjeSzczegolowe.P_6 == 2 || dek.PozycjeSzczegolowe.P_6 == 3)
            {
                dek.Podmiot2 = new DeklaracjaPodmiot2();

                dek.Podmiot2.OsobaFizyczna = GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
                dek.Podmiot2.AdresZamieszkania = GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
            }
            #endregion 

            #region P42
            // P_42 is always 1. Whether it is written depends only on the Specified flag taken
            // from field "42", and Convert.ToBoolean turns a null value into false.
            dek.PozycjeSzczegolowe.P_42Specified = Convert.ToBoolean(doc.GetField("42").Value);
            dek.PozycjeSzczegolowe.P_42 = 1;
            #endregion

            #region P42 a

            dek.PozycjeSzczegolowe.P_42aSpecified = Convert.ToBoolean(doc.GetField("42a").Value);
            dek.PozycjeSzczegolowe.P_42a = 1;
            #endregion

            #region P43, 44
            // Positions 43 and 44 are read as text through AdapterHelper.GetFieldText.
            dek.PozycjeSzczegolowe.P_43 = AdapterHelper.GetFieldText(doc, "43");
            dek.PozycjeSzczegolowe.P_44 = AdapterHelper.GetFieldText(doc, "44");
            #endregion
            #region P45 - P304
            // Covers positions 45 through 304 inclusive, 260 calls in all, each handing the
            // numeric index to AdapterHelper.SetField to copy that position onto
            // PozycjeSzczegolowe.
            for (int i = 45; i <= 304; i++)
            {
                AdapterHelper.SetField(doc, dek.PozycjeSzczegolowe, i);
            }
            #endregion

            #region P_137a, P_138a
            // Both are set to "0" whatever the document holds.
            dek.PozycjeSzczegolowe.P_137a = "0";
            dek.PozycjeSzczegolowe.P_138a = "0";
            #endregion

            #region P_190 - P_208
            // Each pair of positions shares one choice item whose element name records which
            // position it is. If both values are positive, the second test overwrites the first.
            // For example, 203 = 100 and 205 = 50 gives P_205 with 50. If neither is positive, the
            // item is left unassigned. Convert.ToDecimal turns null into 0.
            decimal value = Convert.ToDecimal(doc.GetField("203").Value);
            decimal value1 = Convert.ToDecimal(doc.GetField("205").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_203;
                dek.PozycjeSzczegolowe.Item1 = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.Item1ElementName = Item1ChoiceType.P_205;
                dek.PozycjeSzczegolowe.Item1 = value1;
            }

            // Same rule for positions 204 and 206: a positive 206 takes precedence over 204.
            value = Convert.ToDecimal(doc.GetField("204").Value);
            value1 = Convert.ToDecimal(doc.GetField("206").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_204;
                dek.PozycjeSzczegolowe.Item2 = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.Item2ElementName = Item2ChoiceType.P_206;
                dek.PozycjeSzczegolowe.Item2 = value1;
            }

            // Same rule for positions 190 and 191: a positive 191 takes precedence over 190.
            value = Convert.ToDecimal(doc.GetField("190").Value);
            value1 = Convert.ToDecimal(doc.GetField("191").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType1.P_190;
                dek.PozycjeSzczegolowe.Item = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.ItemElementName = ItemChoiceType1.P_191;
                dek.PozycjeSzczegolowe.Item = value1;
            }

            // Same rule for positions 207 and 208: a positive 208 takes precedence over 207.
            value = Convert.ToDecimal(doc.GetField("207").Value);
            value1 = Convert.ToDecimal(doc.GetField("208").Value);
            if (value > 0)
            {
                dek.PozycjeSzczegolowe.Item3ElementName = Item3ChoiceType.P_207;
                dek.PozycjeSzczegolowe.Item3 = value;
            }
            if (value1 > 0)
            {
                dek.PozycjeSzczegolowe.Item3ElementName = Item3ChoiceType.P_208;
                dek.PozycjeSzczegolowe.Item3 = value1;
            }
            #endregion

            #region P_305
            string p_305 = doc.GetField("305").Value.ToString();
            // An empty string leaves P_305 unassigned instead of writing an empty value.
            if (!String.IsNullOrEmpty(p_305))
            {
                dek.PozycjeSzczegolowe.P_305 = p_305;
            }
            #endregion

            #region P_306
            string p_306 = doc.GetField("306").Value.ToString();
            if (!String.IsNullOrEmpty(p_306))
            {
                // Spaces are stripped, so "12 34 56" is stored as "123456".
                dek.PozycjeSzczegolowe.P_306 = p_306.Replace(" ", "");
            }
            #endregion

            #region P_307
            // Always assigned; a null value becomes 0 through Convert.ToDecimal.
            dek.PozycjeSzczegolowe.P_307 = Convert.ToDecimal(doc.GetField("307").Value);
            #endregion

            #region P_308
            // The field is read twice, once for the emptiness test and once for the assignment.
            if (!String.IsNullOrEmpty(doc.GetField("308").Value.ToString()))
            {
                dek.PozycjeSzczegolowe.P_308 = doc.GetField("308").Value.ToString();
            }

            #endregion

            #region P_309
            if (!String.IsNullOrEmpty(doc.GetField("309").Value.ToString()))
            {
                dek.PozycjeSzczegolowe.P_309 = doc.GetField("309").Value.ToString();
            }
            #endregion

            #region Nr NIS (311)
            // Unlike 305 and 308, P_311 is assigned even when the text is empty.
            dek.PozycjeSzczegolowe.P_311 = doc.GetField("311").Value.ToString();
            #endregion

            #region P_312 - P_317
            // Convert.ToSByte throws OverflowException outside -128..127. Zero or a negative count
            // leaves the position and its Specified flag unset. For example, 3 sets P_312 = 3 and
            // P_312Specified = true.
            sbyte count = Convert.ToSByte(doc.GetField("312").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_312 = count;
                dek.PozycjeSzczegolowe.P_312Specified = true;
            }
            count = Convert.ToSByte(doc.GetField("313").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_313 = count;
                dek.PozycjeSzczegolowe.P_313Specified = true;
            }
            count = Convert.ToSByte(doc.GetField("314").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_314 = count;
                dek.PozycjeSzczegolowe.P_314Specified = true;
            }
            count = Convert.ToSByte(doc.GetField("315").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_315 = count;
                dek.PozycjeSzczegolowe.P_315Specified = true;
            }
            // P_316 is text and is assigned without an emptiness check, between the count fields.
            dek.PozycjeSzczegolowe.P_316 = doc.GetField("316").Value.ToString();
            count = Convert.ToSByte(doc.GetField("317").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_317 = count;
                dek.PozycjeSzczegolowe.P_317Specified = true;
            }
            #endregion

            #region P_318 - 319
            // Same count rule as 312 to 317: only positive values are written.
            count = Convert.ToSByte(doc.GetField("318").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_318 = count;
                dek.PozycjeSzczegolowe.P_318Specified = true;
            }
            count = Convert.ToSByte(doc.GetField("319").Value);
            if (count > 0)
            {
                dek.PozycjeSzczegolowe.P_319 = count;
                dek.PozycjeSzczegolowe.P_319Specified = true;
            }
            #endregion

            #region P_320
            // Positions 320 to 322 are copied as text unconditionally.
            dek.PozycjeSzczegolowe.P_320 = doc.GetField("320").Value.ToString();
            #endregion
            #region P_321
            dek.PozycjeSzczegolowe.P_321 = doc.GetField("321").Value.ToString();
            #endregion
            #region P_322
            dek.PozycjeSzczegolowe.P_322 = doc.GetField("322").Value.ToString();
            #endregion

            #region P_323 - P_325
            // As with P_6, the last checked box wins. Here each hit also sets the Specified flag,
            // so with no box checked the element is left out entirely.
            if ((bool)doc.GetField("323.1").Value)
            {
                dek.PozycjeSzczegolowe.P_323 = 1;
                dek.PozycjeSzczegolowe.P_323Specified = true;
            }
            if ((bool)doc.GetField("323.2").Value)
            {
                dek.PozycjeSzczegolowe.P_323 = 2;
                dek.PozycjeSzczegolowe.P_323Specified = true;
            }
            if ((bool)doc.GetField("324.1").Value)
            {
                dek.PozycjeSzczegolowe.P_324 = 1;
                dek.PozycjeSzczegolowe.P_324Specified = true;
            }
            if ((bool)doc.GetField("324.2").Value)
            {
                dek.PozycjeSzczegolowe.P_324 = 2;
                dek.PozycjeSzczegolowe.P_324Specified = true;
            }
            if ((bool)doc.GetField("324.3").Value)
            {
                dek.PozycjeSzczegolowe.P_324 = 3;
                dek.PozycjeSzczegolowe.P_324Specified = true;
            }
            // An empty string leaves P_325 unset.
            if (!String.IsNullOrEmpty(doc.GetField("325").Value.ToString()))
            {
                dek.PozycjeSzczegolowe.P_325 = doc.GetField("325").Value.ToString();
            }
            #endregion
            #endregion

            #region Pouczenie, Oświadczenie, DaneAutoryzujace
            // Both statements are fixed enum members, assigned the same way for every document.
            dek.Pouczenie = DeklaracjaPouczenie.Pouczenieorodzajachzałącznikówinstrukcjawypełnieniadeklaracji;

            dek.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistościąWprzypadkuzaznaczeniawpoz6kwadratunr23albo4kwadratuwpoz7lubwpoz8oświadczamiżspełnionesąwarunkidoopodatkowaniadochodówwwybranysposób;

            // kwota reaches the output only through this call.
            dek.DaneAutoryzujace = GetDaneAutoryzujące(doc, kwota);

            #endregion

            // With docCount of 1 or less, no attachments section is created even if child
            // documents exist.
            if (docCount > 1)
            {
                dek.Zalaczniki = new DeklaracjaZalaczniki();

                // Each array is sized from its child count, so a type with no children yields an
                // empty array rather than null. index is reset before each loop so every array
                // fills from index 0.
                List<Document> childsB = Document.GetChildDocuments(doc, DocType.PIT_B_Document);
                dek.Zalaczniki.Zalacznik_PIT_B = new Zalacznik_PIT_B[childsB.Count];
                int index = 0;
                foreach (Document d_b in childsB)
                {
                    dek.Zalaczniki.Zalacznik_PIT_B[index++] = Pit_B_Adapter.GetZalacznik_PIT_B(d_b);
                }

                List<Document> childsZG = Document.GetChildDocuments(doc, DocType.PIT_ZG_Document);
                dek.Zalaczniki.Zalacznik_PIT_ZG = new Zalacznik_PIT_ZG[childsZG.Count];
                index = 0;
                foreach (Document d_zg in childsZG)
                {
                    dek.Zalaczniki.Zalacznik_PIT_ZG[index++] = Pit_ZG_Adapter.GetZalacznik_PIT_ZG(d_zg);
                }

                List<Document> childsZ = Document.GetChildDocuments(doc, DocType.PIT_Z_Document);
                dek.Zalaczniki.Zalacznik_PIT_Z = new Zalacznik_PIT_Z[childsZ.Count];
                index = 0;
                foreach (Document child in childsZ)
                {
                    dek.Zalaczniki.Zalacznik_PIT_Z[index++] = Pit_Z_Adapter.GetZalacznik_PIT_Z(child);
                }

                List<Document> childsM = Document.GetChildDocuments(doc, DocType.PIT_M_Document);
                dek.Zalaczniki.Zalacznik_PIT_M = new Zalacznik_PIT_M[childsM.Count];
                index = 0;
                foreach (Document childM in childsM)
                {
                    dek.Zalaczniki.Zalacznik_PIT_M[index++] = Pit_M_Adapter.GetZalacznik_PIT_M(childM);
                }

                // PIT_D, PIT_2K and SSER each hold a single attachment, so only the first child of
                // each type is converted and any further ones are ignored. With no child of a
                // type, the property stays unset instead of holding an empty array.
                List<Document> childsD = Document.GetChildDocuments(doc, DocType.PIT_D_Document);
                if (childsD.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT_D = Pit_D_Adapter.GetZalacznik_PIT_D(childsD[0]);
                }

                List<Document> childs2K = Document.GetChildDocuments(doc, DocType.PIT_2K_Document);
                if (childs2K.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_PIT2K = Pit_2K_Adapter.GetZalacznik_PIT_2K(childs2K[0]);
                }

                List<Document> childsSSER = Document.GetChildDocuments(doc, DocType.PIT_SSER_Document);
                if (childsSSER.Count > 0)
                {
                    dek.Zalaczniki.Zalacznik_SSER = Pit_SSER_Adapter.GetZalacznik_PIT_SSER(childsSSER[0]);
                }

                List<Document> childsO = Document.GetChildDocuments(doc, DocType.PIT_O_Document);
                if (childsO.Count > 0)
                {
                    // Unlike the others, the PIT_O adapter receives the whole child list rather
                    // than one document.
                    dek.Zalaczniki.Zalacznik_PIT_O = Pit_O_Adapter.GetZalacznik_PIT_O(childsO);
                }
            }

            // The Deklaracja type is passed along with the object so the inherited GetBuffer can
            // serialize it to the returned bytes.
            return GetBuffer(dek, typeof(Deklaracja));
        }
    }
}
