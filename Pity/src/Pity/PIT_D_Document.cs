/*
 * A two-page form document that lays out its fields over page images, recomputes derived amounts
 * and feeds results into a master document. DocumentNew creates the fields with their coordinates
 * and marks computed ones read-only. Validate runs three parallel blocks (32–38, 40–48, 49–57)
 * that clamp entered amounts to their limits and fill the differences. When a master of type
 * PIT_28, PIT_36 or PIT_37 is set, chosen results are copied into that master's fields and the
 * master is re-validated before the base validation runs. DisplayWarningMessages adds an info note
 * when no amounts are entered and makes fields 39 and 40 require each other.
 */
using System.Drawing;

namespace Pity
{
    public class PIT_D_Document : Document
    {
        public PIT_D_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-D-2008.pdf";
            m_docType = DocType.PIT_D_Document;
        }

        /// <summary>
        /// The empty override suppresses whatever the base step would do. Fields 1 and 2 get their
        /// "Podatnik.Nip" and "Malzonek.Nip" tags directly in DocumentNew instead.
        /// </summary>
        protected override void SetNipTag()
        {
            //empty
        }

        protected override void DisplayWarningMessages()
        {
            // The base messages are produced first, and this type's checks are added after them.
            base.DisplayWarningMessages();

            // Each check first sets its field to WarningType.Null with empty text. When the
            // condition no longer holds, the field ends in that state rather than keeping an
            // earlier warning.
            UpdateErrorMessage(WarningType.Null, "32", "");
            PageField pf;

            // If all of 32, 40, 41, 49 and 50 are empty, only an info message is attached to 32.
            if (IsAllEmpty(new string[] { "32", "40", "41", "49", "50"}))
            {
                UpdateErrorMessage(WarningType.Info, "32",
                    "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-D");
            }

            // Fields 39 and 40 require each other: a filled 40 with an empty 39 puts an error on
            // 39, and the block below does the reverse.
            pf = GetField("40");
            UpdateErrorMessage(WarningType.Null, "39", "");
            if (!pf.IsEmpty())
            {
                pf = GetField("39");
                if (pf.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, pf.Name,
                        "Należy wypełnić pole 39");
                }
            }

            pf = GetField("39");
            UpdateErrorMessage(WarningType.Null, "40", "");
            if (!pf.IsEmpty())
            {
                pf = GetField("40");
                if (pf.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, pf.Name,
                        "Należy wypełnić pole 40");
                }
            }
        }

        public override void Validate(PageField pf)
        {
            // Each block follows the same pattern: cap the used amount at the available one, take
            // the difference, then split each side into a capped part and a remainder that is zero
            // when that part is not positive. For example, 32 = 1000 and 33 = 300 give 34 = 700.
            // An entered 35 = 500 is capped to 300, giving 36 = 0. An entered 37 = 200 gives 38 =
            // 500.
            Document doc = this;

            if (doc["33"] > doc["32"])
            {
                doc["33"] = doc["32"];
            }
            doc["34"] = doc["32"] - doc["33"];
            if (doc["35"] > doc["33"])
            {
                doc["35"] = doc["33"];
            }
            if (doc["35"] > 0)
            {
                doc["36"] = doc["33"] - doc["35"];
            }
            else
            {
                doc["36"] = 0;
            }
            if (doc["37"] > doc["34"])
            {
                doc["37"] = doc["34"];
            }
            if (doc["37"] > 0)
            {
                doc["38"] = doc["34"] - doc["37"];
            }
            else
            {
                doc["38"] = 0;
            }

            // The second block starts from the sum of 40 and 41 instead of a single entered
            // amount.
            doc["42"] = doc["40"] + doc["41"];
            if (doc["43"] > doc["42"])
            {
                doc["43"] = doc["42"];
            }
            doc["44"] = doc["42"] - doc["43"];
            // 44 is capped at 11340 and an info message is set on it. For example, 42 = 15000 and
            // 43 = 2000 give 13000, which is reduced to 11340. The cap is applied before 47 is
            // limited by 44, so 47 can never exceed 11340.
            if (doc["44"] > 11340)
            {
                doc["44"] = 11340;
                UpdateErrorMessage(WarningType.Info, "44",
                    "Zmniejszono kwotę do przysługującego limitu");
            }
            if (doc["45"] > doc["43"])
            {
                doc["45"] = doc["43"];
            }
            if (doc["45"] > 0)
            {
                doc["46"] = doc["43"] - doc["45"];
            }
            else
            {
                doc["46"] = 0;
            }
            if (doc["47"] > doc["44"])
            {
                doc["47"] = doc["44"];
            }
            if (doc["47"] > 0)
            {
                doc["48"] = doc["44"] - doc["47"];
            }
            else
            {
                doc["48"] = 0;
            }

            // The third block mirrors the second without a cap: 51 is the sum of 49 and 50.
            doc["51"] = doc["49"] + doc["50"];
            if (doc["52"] > doc["51"])
            {
                doc["52"] = doc["51"];
            }
            doc["53"] = doc["51"] - doc["52"];
            if (doc["54"] > doc["52"])
            {
                doc["54"] = doc["52"];
            }
            if (doc["54"] > 0)
            {
                doc["55"] = doc["52"] - doc["54"];
            }
            else
            {
                doc["55"] = 0;
            }
            if (doc["56"] > doc["53"])
            {
                doc["56"] = doc["53"];
            }
            if (doc["56"] > 0)
            {
                doc["57"] = doc["53"] - doc["56"];
            }
            else
            {
                doc["57"] = 0;
            }

            Document master = null;

            // Without a master document, only the local fields change. With a master of any type
            // not listed below, nothing is copied, but the master is still validated.
            if (m_masterDocument != null)
            {
                master = m_masterDocument;

                switch (m_masterDocument.DocType)
                {
                    // PIT_28 takes the first-column values (33, 43, 52). When one of these is zero
                    // while its source is positive, it is first filled from the source and an info
                    // message is set. Then the master field gets the split part (35, 45, 54) if
                    // positive, otherwise the whole value. For example, 32 = 800 with 33 empty
                    // makes 33 = 800, and with 35 = 0, master 69 becomes 800.
                    case DocType.PIT_28_Document:
                        //35 - bezpośrednio, w kwocie obliczonej na podstawie art. 27 ust. 1a ustawy
                        //45 - w kwocie równej nakładom poniesionym w danym roku podatkowym 
                        //       na opłaty za studia wyższe w okresie odbywania tych studiów
                        //54 - Kwota wpłaconych i wykorzystanych w zeznaniu PIT-28, 
                        //     przysługującej od początku studiów odliczeń od podatku 
                        //     z tytułu opłat za studia wyższe w okresie odbywania tych studiów
                        if (doc["32"] > 0 && doc["33"] == 0)
                        {
                            doc["33"] = doc["32"];
                            UpdateErrorMessage(WarningType.Info, "33", "Zmieniono kwotę");
                        }
                        if (doc["35"] > 0)
                        {
                            master["69"] = doc["35"];
                        }
                        else
                        {
                            master["69"] = doc["33"];
                        }
                        if (doc["42"] > 0 && doc["43"] == 0)
                        {
                            doc["43"] = doc["42"];
                            UpdateErrorMessage(WarningType.Info, "43", "Zmieniono kwotę");
                        }
                        if (doc["45"] > 0)
                        {
                            master["71"] = doc["45"];
                        }
                        else
                        {
                            master["71"] = doc["43"];
                        }

                        if (doc["51"] > 0 && doc["52"] == 0)
                        {
                            doc["52"] = doc["51"];
                            UpdateErrorMessage(WarningType.Info, "52", "Zmieniono kwotę");
                        }
                        if (doc["54"] > 0)
                        {
                            master["106"] = doc["54"];
                        }
                        else
                        {
                            master["106"] = doc["52"];
                        }
                        break;
                    // PIT_36 and PIT_37 take the second-column values (34, 44, 53), or their split
                    // parts 37, 47 and 56 when positive. PIT_36 writes them to 147, 150 and 182,
                    // and PIT_37 writes them to 101, 102 and 117.
                    case DocType.PIT_36_Document:
                        //37 - bezpośrednio, w kwocie obliczonej na podstawie art. 27c ust. 1 ustawy
                        if (doc["37"] > 0)
                        {
                            master["147"] = doc["37"];
                        }
                        else
                        {
                            master["147"] = doc["34"];
                        }
                        //47 - w kwocie równej nakładom poniesionym w danym roku podatkowym 
                        //     na opłaty za studia wyższe w okresie odbywania tych studiów;
                        if (doc["47"] > 0)
                        {
                            master["150"] = doc["47"];
                        }
                        else
                        {
                            master["150"] = doc["44"];
                        }
                        //56 - Kwota wpłaconych i wykorzystanych w zeznaniu rocznym, 
                        //     przysługującej od początku studiów odliczeń od podatku 
                        //     z tytułu opłat za studia wyższe w okresie odbywania tych studiów
                        if (doc["56"] > 0)
                        {
                            master["182"] = doc["56"];
                        }
                        else
                        {
                            master["182"] = doc["53"];
                        }
                        break;
                    case DocType.PIT_37_Document:
                        //22 - w kwocie obliczonej na podstawie art. 27a ust. 1a ustawy
                        if (doc["37"] > 0)
                        {
                            master["101"] = doc["37"];
                        }
                        else
                        {
                            master["101"] = doc["34"];
                        }
                        //31 - w kwocie równej nakładom poniesionym w danym roku podatkowym 
                        //     na opłaty za studia wyższe w okresie odbywania tych studiów
                        if (doc["47"] > 0)
                        {
                            master["102"] = doc["47"];
                        }
                        else
                        {
                            master["102"] = doc["44"];
                        }
                        //40 - w kwocie wpłaconych i wykorzystanych w zeznaniu rocznym, 
                        //     przysługujących od początku studiów odliczeń od podatku
                        if (doc["56"] > 0)
                        {
                            master["117"] = doc["56"];
                        }
                        else
                        {
                            master["117"] = doc["53"];
                        }
                        break;
                }

                // The master is recomputed with the copied values before this document's own base
                // validation runs.
                master.Validate(null);
            }

            base.Validate(pf);
        }

        public override void DocumentNew()
        {
            // Layout coordinates are in image pixels. t32x1 and w32 describe the single wide
            // column of amounts, while t44x1 and t44x2 with t44w give the two side-by-side columns
            // used for each capped part and its remainder. ySpace is the regular row step, and
            // next_pos is reset to fixed positions where rows are not evenly spaced.
            int page_num = 0;
            PageField pf;

            float t32x1 = 843f;
            float t44x1 = 717;
            float t44x2 = 913;
            float t44w = 170;
            float ySpace = 46.6f;
            float w32 = 240;
            const int tab_offset = 32;
            const float start_pos = 1160; 	//po srodku

            #region Strona 1
            Page p = new Page(this, page_num++);

            pf = p.AddNipField("1",
                new System.Drawing.Rectangle(101, 93, 330, 26));
            pf.Tag = "Podatnik.Nip";
            pf = p.AddNipField("2",
                new System.Drawing.Rectangle(523, 93, 330, 26));
            pf.Tag = "Malzonek.Nip";

            pf = p.AddYearField("3", //620 x 277
                new System.Drawing.Rectangle(620, 277, 120, 26));

            // The taxpayer block starts numbering at 4 and the spouse block at 18. EnableMalzonek
            // later switches the spouse range on or off.
            AddPodatnikData(p, "Podatnik", 4, 106, 509, ySpace);
            AddPodatnikData(p, "Malzonek", 18, 106, 787, ySpace);

            // Field names come from the running counter tab, so page 1 creates "32" through "38"
            // in order. Adding, removing or reordering calls renumbers every later field.
            int tab = tab_offset;
			float next_pos = start_pos;
            //32, 33, 34
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            next_pos = 1393;

            //35, 36
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));
            next_pos += ySpace;
            //37, 38
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));

            p.ImageName = "Png\\pit-D-2008_1.png";
            m_pages.Add(p);
            #endregion

            #region Strona 2
            p = new Page(this, page_num++);

            //39 string
            p.AddTextField("39",//490 x 60
                new System.Drawing.RectangleF(334, 140, 490, 60));

            // Starts at 40 because 39 is the text field created just above, not a counter-named
            // amount.
            tab = tab_offset + 8;
            next_pos = 184.6f;
            //40, 41, 42
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos = 325;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            //43, 44
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos = 557.3f;
            //45, 46
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));
            next_pos += ySpace;
            //47, 48
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));
            next_pos = 740;
            //49, 50, 51
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos = 836;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos = 928;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            //52, 53
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos += ySpace;
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t32x1, next_pos, w32, 26));
            next_pos = 1161.8f;
            //54, 55
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));
            next_pos += ySpace;
            //56, 57
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x1, next_pos, t44w, 26));
            pf = p.AddCurrencyField(string.Format("{0}", tab++),
               new RectangleF(t44x2, next_pos, t44w, 26));

            p.ImageName = "Png\\pit-D-2008_2.png";
            m_pages.Add(p);
            #endregion

            // These are exactly the fields Validate computes: the differences and sums 34, 42, 44,
            // 51 and 53, and the remainders 36, 38, 46, 48, 55 and 57.
            SetReadOnlyFieldAttribute(new string[]{ 
                "34", "42", "44", "51", "53",
                "36", "38", "46", "48", "55", "57"});

            // Runs last so that the spouse fields already exist on the pages when their attributes
            // are set.
            EnableMalzonek();
        }

        /// <summary>
        /// The spouse's fields (2 and the range from 18 to 31) can only be edited when the document
        /// is not marked as the taxpayer's own.
        /// </summary>
        private void EnableMalzonek()
        {
            Field.FieldAttribute fieldAttribute;
            if (m_bPodatnik)
            {
                fieldAttribute = Field.FieldAttribute.ReadOnly;
            }
            else fieldAttribute = Field.FieldAttribute.Normal;

            SetFieldAttribute(new string[] { "2" }, fieldAttribute);
            SetFieldAttribute(18, 32, fieldAttribute);
        }

    }
}
