/*
 * Builds and recalculates a three-page tax form made of numbered fields. DocumentNew creates each
 * Page, places fields at pixel rectangles over a background image, and appends the page to
 * m_pages. Most field names come from a running counter, so their order of creation fixes their
 * numbers. Validate receives the field being validated. It enforces checkbox rules, recomputes
 * derived amounts in a fixed order, clamps entries that exceed their limits, and then hands over
 * to the base class. DisplayWarningMessages and the getters read the same fields by name, so
 * DocumentNew must have run first.
 */
using System;
using System.Drawing;

namespace Pity
{
    public class PIT_37_Document : Document
    {
        public PIT_37_Document(Documents docs, bool bPodatnik)
            :base(docs, bPodatnik)
        {
            // Paths are relative; the PDF set here pairs with the per-page PNG images set in
            // DocumentNew.
            m_pdfName = @"Pdf\pit-37-2008.pdf";
            m_docType = DocType.PIT_37_Document;
        }
        /// <summary>
        /// Left empty on purpose: fields "1" and "2" get their Tag values directly in DocumentNew.
        /// </summary>
        protected override void SetNipTag()
        {
        }
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();
            // Clears any earlier message on 137 first, so the error goes away once 135.2 is
            // unchecked or 137 is filled in.
            UpdateErrorMessage(WarningType.Null, "137", "");
            // pole 135.2
            if ((bool)(GetField("135.2").Value) == true)
            {
                // Fields 135.2 and 137 are created on page three; the (bool) cast above requires
                // the checkbox Value to be a boxed bool.
                PageField pf = GetField("137");
                if(pf.IsEmpty() == true)
                {
                    UpdateErrorMessage(WarningType.Error, pf.Name, "Należy wypełnić pozycję 137");
                }
            }
        }
        public override void DocumentNew()
        {
            int nPage = 0;
            const float xLeftCurrency = 715;
            const float xRightCurrency = 911;
            const float width = 180;
            // Makes a wide field span from the left column's start to the right column's end: 911
            // + 180 - 715 = 376.
            const float wideWidth = xRightCurrency + width - xLeftCurrency;

            float w;
            float x;
            float x2;
            float x3;
            float x4;
            float x5;
            float x6;

            const float h = 26f;
            const float h2 = 46.6f;
            float y;
            // Running field number; for the tables it is passed by ref, so AddTable advances it.
            int inc = 45;
            int cell = 0;
            float y2 = 534;

            // Holds 30 flags, read five per row over six rows by AddTable. A 0 skips that cell
            // without using up a field number. Each table therefore gets 27 fields: rows with a 0
            // get only 3 or 4. For example, the second row makes fields 44, 45 and 46 in columns
            // one, three and five.
            int[] bVisible = {
                /* 39-43 */ 1, 1, 1, 1, 1,
                /* 44-46 */ 1, 0, 1, 0, 1,
                /* 47-51 */ 1, 1, 1, 1, 1,
                /* 52-56 */ 1, 1, 1, 1, 1,
                /* 57-61 */ 1, 1, 1, 1, 1,
                /* 62-65 */ 1, 1, 1, 0, 1};


            PageField pf;
            Page p = new Page(this, nPage++);

            // The Tag values tie these two fields to "Podatnik.Nip" and "Malzonek.Nip".
            pf = p.AddNipField("1", new Rectangle(97, 90, 321, 26));
            pf.Tag = "Podatnik.Nip";
            
            // 2
            pf = p.AddNipField("2", new Rectangle(508, 90, 321, 26));
            pf.Tag = "Malzonek.Nip";

            pf = p.AddYearField("5", new Rectangle(617, 228, 115, 26));
            pf.Tag = "Tax.Year";

            // 6
            pf = p.AddCheckedField("6.1", new Rectangle(116, 611, 15, 15));
            pf = p.AddCheckedField("6.2", new Rectangle(283, 611, 15, 15));
            pf = p.AddCheckedField("6.3", new Rectangle(586, 611, 15, 15));
            pf = p.AddCheckedField("6.4", new Rectangle(873, 611, 15, 15));

            // 7
            pf = p.AddCheckedField("7", new Rectangle(116, 663, 15, 15));
            
            // 8
            pf = p.AddCheckedField("8", new Rectangle(116, 689, 15, 15));
            
            // 9
            pf = p.AddUSField("9", new Rectangle(123, 821, 890, 26));
            
            pf = p.AddCheckedField("10.1", new Rectangle(412, 872, 15, 15));
            // Checked by default; Validate's CheckBoxesOnlyOne keeps 10.1 and 10.2 mutually
            // exclusive, and IsKorekta reads 10.2.
            pf.SetValue(true);
            pf = p.AddCheckedField("10.2", new Rectangle(631, 872, 15, 15));

            // Places the "Podatnik" data block starting at field number 11; the name getters pass
            // the same 11, and GetPodatnikPesel reads field 14.
            AddPodatnikData(p, "Podatnik", 11, 106, 1006, h2);

            // malzonek
            AddPodatnikData(p, "Malzonek", 25, 106, 1286, h2);
            
            p.ImageName = @"Png\pit-37-2008_1.png";
            // Pages are appended in the same order nPage counts them, so a page's index matches
            // its position in m_pages.
            m_pages.Add(p);

            p = new Page(this, nPage++);
            inc = 39;
            cell = 0;
            y2 = 278;
            // With start 39, this table creates fields 39 to 65 and leaves inc at 66.
            AddTable(p, ref inc, ref cell, y2, h2, bVisible);
            inc = 66;
            // cell must go back to 0 so the second table reads bVisible from its start; after the
            // first table it stands at 30, the array length, and would index past the end.
            cell = 0;
            y2 = 650;
            // Creates fields 66 to 92, with the same layout at y 650.
            AddTable(p, ref inc, ref cell, y2, h2, bVisible);
            inc = 93;
            y2 = 973;
            // Four rows with one field in each column (93 to 100), then five wide fields (101 to
            // 105); inc ends at 106.
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            // 106
            y2 = 1437;
            pf = p.AddShortCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            p.ImageName = @"Png\pit-37-2008_2.png";
            m_pages.Add(p);

            p = new Page(this, nPage++);
            // 109
            y2 = 92;
            // Field numbering carries over from page two, so this is 109; the later Validate steps
            // depend on that continuity.
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            // 110
            y2 = 185.5f;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, width, h));
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xRightCurrency, y2, width, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 = 554;
            // Fields 120 to 123 are made as short currency fields.
            pf = p.AddShortCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddShortCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddShortCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 += h2;
            pf = p.AddShortCurrencyField(String.Format("{0}", inc++), new RectangleF(xLeftCurrency, y2, wideWidth, h));
            y2 = 791;
            x = 102;
            // oppField is kept so that the KRS field made next can be linked to it below.
            PageField oppField = p.AddOppField(String.Format("{0}", inc++), new RectangleF(x, y2, 980, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            y2 = 836;

            // Field 125. Its input is checked by SetKrsRegex and it is linked to the field above.
            pf = p.AddTextField(String.Format("{0}", inc++), new RectangleF(x, y2, 370, 26));
            SetKrsRegex(pf);
            // Read-only unless the Editable flag is set in OppSettings' attribute bits.
            if((OppSettings.GetOppAttribute() & PageOppField.OppAttribute.Editable) != PageOppField.OppAttribute.Editable)
            {
                pf.Attribute = Field.FieldAttribute.ReadOnly;
            }
            // Exact type comparison: a subclass of PageOppField returned here would not be linked
            // to the KRS field.
            if (oppField.GetType() == typeof(PageOppField))
            {
                PageOppField krsOppField = (PageOppField)oppField;
                krsOppField.SetKrsField(pf);
            }
            // Field 126 is read-only because Validate fills it from CalcOPPValue(d["120"]).
            pf = p.AddCurrencyField(String.Format("{0}", inc++), new RectangleF(921, y2, 170, 26));
            pf.Attribute = Field.FieldAttribute.ReadOnly;
            y2 = 949;
            pf = p.AddTextField(String.Format("{0}", inc++), new RectangleF(x, y2, 980, 26));
            y2 = 996;
            // Fields 127 and 128 follow; the OPP field here uses the target-detail settings and
            // empty extra strings.
            pf = p.AddOppField(String.Format("{0}", inc++), new RectangleF(x, y2, 830, 26), OppSettings.GetOppTargetDetailAttribute(), OppSettings.GetOppTargetDetail(), "", "");
            pf = p.AddCheckedField(String.Format("{0}", inc++), new Rectangle(1012, 1003, 15, 15));
            // Columns step by 84 while each field is 70 wide, leaving 14-pixel gaps. Fields 130 to
            // 134 start at x = 102, 186, 270, 354 and 438.
            w = 84f;
            x = 102;
            x2 = x + w;
            x3 = x2 + w;
            x4 = x3 + w;
            x5 = x4 + w;
            x6 = x5 + w;
            w = 70;
            y = 1182;
            pf = p.AddNumberField(String.Format("{0}", inc++), new RectangleF(x, y, w, 26));
            pf = p.AddNumberField(String.Format("{0}", inc++), new RectangleF(x2, y, w, 26));
            pf = p.AddNumberField(String.Format("{0}", inc++), new RectangleF(x3, y, w, 26));
            pf = p.AddNumberField(String.Format("{0}", inc++), new RectangleF(x4, y, w, 26));
            pf = p.AddNumberField(String.Format("{0}", inc++), new RectangleF(x5, y, w, 26));
            // Named explicitly because the counter's part ends at 134; Validate and
            // DisplayWarningMessages refer to these names.
            pf = p.AddCheckedField("135.1", new Rectangle(572, 1180, 15, 15));
            pf = p.AddCheckedField("135.2", new Rectangle(694, 1180, 15, 15));

            pf = p.AddCheckedField("136.1", new Rectangle(811, 1182, 15, 15));
            pf = p.AddCheckedField("136.2", new Rectangle(910, 1182, 15, 15));
            pf = p.AddCheckedField("136.3", new Rectangle(1009, 1182, 15, 15));

            y2 = 1230;

            pf = p.AddTextField("137", new RectangleF(x, y2, 980, 26));
            p.ImageName = @"Png\pit-37-2008_3.png";
            m_pages.Add(p);
            // Totals and computed results that the user must not edit. The table cells in columns
            // three and four are already read-only from AddTable.
            string[] fieldNames =
	        { "62", "63", "64", "65",
            "89", "90", "91", "92", "97", "98", "103",
                "104", "105", "106", "107", "109", "116", "118", "119", "120", "122", "123",
                "130", "131", "132", "133", "134"
            };
            SetReadOnlyFieldAttribute(fieldNames);

            // Called last, after every field and page exists.
            PreventChangePodatnikOrder();
        }

        /// <summary>
        /// Lays out a six-row by five-column grid of currency fields. kName and cell are by-ref
        /// cursors that keep advancing across rows. After the call they point past the last field
        /// made and the last flag read, so callers must reset cell before reusing the same flags.
        /// </summary>
        private static void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
        {
            PageField pf;
            const int x0 = 334;
            const int x1 = 487;
            const int x2 = 640;
            const int x3 = 793;
            const int x4 = 947;
            const int width = 142;
            string name;
            for (int row = 0; row < 6; row++)
            {
                float yy;
                if (bVisible[cell++] > 0)
                {
                    name = String.Format("{0}", kName++);
                    // A flag of 1 adds nothing to the row offset; a larger flag pushes the field
                    // down by whole row steps. For example, at y = 278, row 2 with flag 1 gives
                    // 278 + 46.6 * 2 = 371.2, truncated to 371.
                    yy = y + (cy * row) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new Rectangle(x0, (int) yy, width, 26));
                }
                if (bVisible[cell++] > 0)
                {
                    name = String.Format("{0}", kName++);
                    yy = y + (cy * row) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new Rectangle(x1, (int)yy, width, 26));
                }
                if (bVisible[cell++] > 0)
                {
                    name = String.Format("{0}", kName++);
                    yy = y + (cy * row) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new Rectangle(x2, (int)yy, width, 26));
                    // Columns three and four are read-only because Validate writes them as
                    // differences of columns one and two.
                    pf.Attribute = Field.FieldAttribute.ReadOnly;
                }
                if (bVisible[cell++] > 0)
                {
                    name = String.Format("{0}", kName++);
                    yy = y + (cy * row) + (cy * (bVisible[cell - 1] - 1));
                    pf = p.AddCurrencyField(name, new Rectangle(x3, (int)yy, width, 26));
                    pf.Attribute = Field.FieldAttribute.ReadOnly;
                }
                if (bVisible[cell++] > 0)
                {
                    name = String.Format("{0}", kName++);
                    yy = y + (cy * row) + (cy * (bVisible[cell - 1] - 1));
                    // The fifth column uses the short currency field type.
                    pf = p.AddShortCurrencyField(name, new Rectangle(x4, (int)yy, width, 26));
                }
            }
            
        }
        public override void Validate(PageField pf)
        {
            // Alias so the numbered-field indexer reads as d["n"] in the arithmetic below.
            Document d = this;
            CheckBoxesOnlyOne(pf, "6.1", "6.2", "6.3", "6.4");
            CheckBoxesOnlyOne(pf, "10.1", "10.2");
            // Fields 7 and 8 are cleared unless 6.2 or 6.3 is checked.
            if(((bool) GetField("6.2").Value == false) && ((bool) GetField("6.3").Value == false))
            {
                GetField("7").SetValue(false);
                GetField("8").SetValue(false);
            }
            // Runs before the arithmetic, so field access follows the current 6.1 and 6.4 choice.
            EnableMalzonek();
            // Column three of each row is column one minus column two, and column four is the
            // reverse. Row two has no column-two cell, so field 45 simply copies 44.
            d["41"] = d["39"] - d["40"];
            d["45"] = d["44"];
            d["49"] = d["47"] - d["48"];
            d["54"] = d["52"] - d["53"];
            d["59"] = d["57"] - d["58"];
            d["64"] = d["62"] - d["63"];
            
            d["42"] = d["40"] - d["39"];
            d["50"] = d["48"] - d["47"];
            d["55"] = d["53"] - d["52"];
            d["60"] = d["58"] - d["57"];

            d["68"] = d["66"] - d["67"];
            d["72"] = d["71"];
            d["76"] = d["74"] - d["75"];
            d["81"] = d["79"] - d["80"];
            d["86"] = d["84"] - d["85"];
            d["91"] = d["89"] - d["90"];

            d["69"] = d["67"] - d["66"];
            d["77"] = d["75"] - d["74"];
            d["82"] = d["80"] - d["79"];
            d["87"] = d["85"] - d["84"];

            // Row six holds column totals of rows one to five. Field 63 has only four terms
            // because row two lacks a column-two cell. These sums overwrite the earlier
            // assignments to 64 and 91.
            d["62"] = d["39"] + d["44"] + d["47"] + d["52"] + d["57"];
            d["63"] = d["40"] + d["48"] + d["53"] + d["58"];
            d["64"] = d["41"] + d["45"] + d["49"] + d["54"] + d["59"];
            d["65"] = d["43"] + d["46"] + d["51"] + d["56"] + d["61"];

            // Same totals for the second table, which starts at 66.
            d["89"] = d["66"] + d["71"] + d["74"] + d["79"] + d["84"];
            d["90"] = d["67"] + d["75"] + d["80"] + d["85"];
            d["91"] = d["68"] + d["72"] + d["76"] + d["81"] + d["86"];
            d["92"] = d["70"] + d["73"] + d["78"] + d["83"] + d["88"];

	        // Each clamp uses values already clamped above it, so order matters. For example, if
	        // 64 = 1000 and 93 = 1500, then 93 becomes 1000 and an Info message is posted; 95 is
	        // then capped at 1000 and 97 = 0.
	        if(d["93"] > d["64"])
	        {
                UpdateErrorMessage(WarningType.Info, "93", "Ograniczono kwotę.");
                d["93"] = d["64"];
	        }
	        if (d["94"] > d["91"])
	        {
                UpdateErrorMessage(WarningType.Info, "94", "Ograniczono kwotę.");
                d["94"] = d["91"];
	        }
	        if (d["95"] > d["93"])
	        {
                UpdateErrorMessage(WarningType.Info, "95", "Ograniczono kwotę.");
                d["95"] = d["93"];
	        }
	        if (d["96"] > d["94"])
	        {
                UpdateErrorMessage(WarningType.Info, "96", "Ograniczono kwotę.");
                d["96"] = d["94"];
	        }
	        // Because of the clamps above, 97 and 98 cannot fall below zero through 93 or 94.
	        d["97"] = d["64"] - d["93"];
	        d["98"] = d["91"] - d["94"];
	        if (d["99"] > d["97"])
	        {
                UpdateErrorMessage(WarningType.Info, "99", "Ograniczono kwotę.");
                d["99"] = d["97"];
	        }
            if (d["100"] > d["98"])
	        {
                UpdateErrorMessage(WarningType.Info, "100", "Ograniczono kwotę.");
                d["100"] = d["98"];
	        }
            // 101 is capped at whatever remains of 97 + 98 after 99 and 100.
            if (d["101"] > d["97"] + d["98"] - d["99"] - d["100"])
            {
                UpdateErrorMessage(WarningType.Info, "101", "Ograniczono kwotę.");
                d["101"] = d["97"] + d["98"] - d["99"] - d["100"];
            }

            // 103 is the smaller of 102 and the amount still remaining; 104 keeps the part of 102
            // that could not be used.
            if (d["102"] > d["97"] + d["98"] - d["99"] - d["100"] - d["101"])
	        {
                d["103"] = d["97"] + d["98"] - d["99"] - d["100"] - d["101"];
	        }
	        else
	        {
                d["103"] = d["102"];
	        }
	        d["104"] = d["102"] - d["103"];
	        d["105"] = d["97"] + d["98"] - d["99"] - d["100"] - d["101"] - d["103"];
	        // With 6.1 checked the full base is taxed. Otherwise half is passed to CalcTax and the
	        // result doubled. For example, 105 = 40000 gives 106 = 20000 and 107 = CalcTax(20000)
	        // * 2.
	        if (((bool) (GetField("6.1").Value)) == true)
	        {
                d["106"] = d["105"];
	        }
	        else
	        {
                d["106"] = d["105"] / 2;
	        }
	        double tax = CalcTax(d["106"]);
	        if (((bool)(GetField("6.1").Value)) == true)
	        {
                d["107"] = tax;
	        }
	        else
	        {
                d["107"] = tax * 2;
	        }
            // 109 = 107 + 108 is the limit for the next deductions.
            d["109"] = d["107"] + d["108"];
            // The sum of 110 and 111 must not exceed 109. If 110 alone is over, it takes all of
            // 109 and 111 becomes 0. Otherwise only 111 is cut: 109 = 500, 110 = 300 and 111 = 400
            // give 111 = 200.
            if (d["110"] + d["111"] > d["109"])
            {
                if (d["110"] > d["109"])
                {
                    d["110"] = d["109"];
                    d["111"] = 0;
                    UpdateErrorMessage(WarningType.Info, "110", "Ograniczono kwotę.");
                    UpdateErrorMessage(WarningType.Info, "111", "Ograniczono kwotę.");
                }
                else
                {
                    d["111"] = d["109"] - d["110"];
                    UpdateErrorMessage(WarningType.Info, "111", "Ograniczono kwotę.");
                }
            }
            // 113 and 112 are compared against 111 and 110 after those were capped.
            if (d["113"] > d["111"])
            {
                d["113"] = d["111"];
                UpdateErrorMessage(WarningType.Info, "113", "Ograniczono kwotę.");
            }
            if (d["112"] > d["110"])
            {
                d["112"] = d["110"];
                UpdateErrorMessage(WarningType.Info, "112", "Ograniczono kwotę.");
            }
            // Unlike the other checks, this one does not clamp: both fields keep their values and
            // only get a Warning.
            if (d["114"] + d["115"] > d["109"] - d["110"] - d["111"])
            {
                UpdateErrorMessage(WarningType.Warning, "114", "Suma kwot 114 i 115 przekracza kwotę 109 - 110 - 111.");
                UpdateErrorMessage(WarningType.Warning, "115", "Suma kwot 114 i 115 przekracza kwotę 109 - 110 - 111.");
            }
            d["116"] = d["109"] - d["110"] - d["111"] - d["114"] - d["115"];
            // 118 is the smaller of 116 and 117; 119 is what is left of 117 and 120 what is left
            // of 116.
            if (d["117"] > d["116"])
            {
                d["118"] = d["116"];
            }
            else
            {
                d["118"] = d["117"];
            }
            d["119"] = d["117"] - d["118"];
            d["120"] = d["116"] - d["118"];
            // The fifth-column totals of both tables are set against 120; 122 and 123 hold the two
            // opposite differences, and GetTax returns 122.
            d["121"] = d["65"] + d["92"];

            d["122"] = d["120"] - d["121"];
            d["123"] = d["121"] - d["120"];

            d["126"] = CalcOPPValue(d["120"]);

            // Fills read-only fields 130 to 133 from the child documents of the given types; 134
            // is not set here.
            SetFieldChildCount(DocType.PIT_O_Document, "130");
            SetFieldChildCount(DocType.PIT_D_Document, "131");
            SetFieldChildCount(DocType.PIT_2K_Document, "132");
            SetFieldChildCount(DocType.NIP_3_Document, "133");


            CheckBoxesOneOrNothing(pf, "135.1", "135.2");
            CheckBoxesOneOrNothing(pf, "136.1", "136.2", "136.3");
            
            // The 136 choices only count while 135.2 is checked; DisplayWarningMessages also
            // demands 137 in that case.
            if(((bool) GetField("135.2").Value) == false)
            {
                GetField("136.1").SetValue(false);
                GetField("136.2").SetValue(false);
                GetField("136.3").SetValue(false);
            }
            
            // Called last, so the base sees the values computed above.
            base.Validate(pf);
        }
        /// <summary>
        /// Fields are Normal only when neither 6.1 nor 6.4 is checked; otherwise they are
        /// read-only. The same attribute goes to the block passed as 25 and 39, the listed
        /// second-column fields, and the second table range passed as 66 and 93.
        /// </summary>
        private void EnableMalzonek()
        {
            Field.FieldAttribute attr;
            if (((bool)(GetField("6.1").Value)) == true)
            {
                attr = Field.FieldAttribute.ReadOnly;
            }
            else
            {
                attr = Field.FieldAttribute.Normal;
            }
            if (((bool)(GetField("6.4").Value)) == true)
            {
                attr = Field.FieldAttribute.ReadOnly;
            }
            SetFieldAttribute(25, 39, attr);
            string[] fieldsToSet =
            {
                "2", "94", "96", "98", "100", "111", "113", "115"
            };
            SetFieldAttribute(fieldsToSet, attr);
            SetFieldAttribute(66, 93, attr);
                
        }
        public override String GetUSAccount()
        {
            // The cast succeeds because field 9 is created with AddUSField; another field type
            // under that name would throw InvalidCastException.
            PageUSField pf = (PageUSField)GetField("9");
            return pf.GetAccountNumber();
        }
        public override String GetUSName()
        {
            // Like the other getters, this reads Value.ToString() directly, so a null Value would
            // throw NullReferenceException.
            return GetField("9").Value.ToString();
        }
        public override String GetTax()
        {
         
            return GetField("122").Value.ToString();
        }
        public override String GetPodatnikNip()
        {
            return GetField("1").Value.ToString();
        }
        public override String GetPodatnikYear()
        {
            return GetField("5").Value.ToString();
        }
        public override String GetPodatnikLongName()
        {
            // 11 is the first field number of the "Podatnik" block placed in DocumentNew.
            return GetPodatnikLongName(11);
        }
        public override String GetPodatnikShortName()
        {
            return GetPodatnikShortName(11);
        }
        public override String GetPodatnikPesel()
        {
            return GetField("14").Value.ToString();
        }
        public override bool IsKorekta()
        {
            // Unboxes the checkbox value, which is true when the 10.2 option is chosen instead of
            // the default 10.1.
            return ((bool)GetField("10.2").Value);
        }
    }
}
