/*
 * Models a four-page tax return form whose fields are named by number strings and read and written
 * through the document indexer. DocumentNew lays out the pages and takes most field names from one
 * running counter, so the order of its Add calls fixes which number each box gets.
 * UpdateFromChilds copies amounts from the two attachment document types into the revenue fields.
 * Validate then derives totals, percentage shares, capped amounts and results from those fields
 * and the other inputs, in a fixed order. The remaining overrides read identity, office and amount
 * fields back out by number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Pity {
    /// <summary>
    /// The numeric names used in every method of this class must match the names DocumentNew
    /// produces; renumbering the layout without updating the calculations would read and write the
    /// wrong boxes.
    /// </summary>
    public class PIT_28_Document : Document {

        /// <summary>
        /// Sets the PDF template path and the document type; bPodatnik is passed unchanged to the
        /// base constructor.
        /// </summary>
        public PIT_28_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik) {
            m_pdfName = "Pdf\\pit-28-2008.pdf";
            m_docType = DocType.PIT_28_Document;
        }
        
        /// <summary>
        /// Runs the base update first, then rebuilds the attachment-fed fields. Totals such as 27,
        /// 34, 37 and 44 are not touched here; Validate derives them, so they reflect new
        /// attachment amounts only after Validate has also run.
        /// </summary>
        public override void UpdateFromChilds() {
            base.UpdateFromChilds();
            // The fields taken from the attachments are zeroed first because the loops below add
            // to them with +=. Without the reset, every call would add the attachment totals again.
            foreach (string name in new string[] { "21", "22", "23", "24", "25", "26", "35", "36",
                "28", "29", "30", "31", "32", "33", "45", "46", "47", "48", "49", "50" })
                this[name] = 0.0;

            // With no attachments of this type the loop body never runs and the fields keep the
            // zeros set above.
            List<Document> docs = GetChildDocuments(this, DocType.PIT_28A_Document);
            foreach (Document doc in docs) {
                // Fields 21 to 26, 35, 36 and 45 to 50 accumulate across all attachments.
                this["21"] += doc["10"];
                this["22"] += doc["11"];
                this["23"] += doc["12"];
                this["24"] += doc["13"];
                this["25"] += doc["14"];
                this["26"] += doc["15"];
                // Attachment fields 16 and 17 land in 35 and 36, the short extra row whose boxes
                // sit in the third and sixth columns; Validate adds them into the column totals 40
                // and 43.
                this["35"] += doc["16"];
                this["36"] += doc["17"];

                // Example: two first-type attachments whose field 18 holds 100 and 250 leave field
                // 45 at 350 once this loop ends.
                this["45"] += doc["18"];
                this["46"] += doc["19"];
                this["47"] += doc["20"];
                this["48"] += doc["21"];
                this["49"] += doc["22"];
                this["50"] += doc["23"];
            }

            // The same list variable is reused for the second attachment type.
            docs = GetChildDocuments(this, DocType.PIT_28B_Document);
            foreach (Document doc in docs) {
                // The second attachment type adds to the second revenue row (fields 28 to 33). Its
                // amounts for fields 45 to 50 are added on top of those from the first type.
                this["28"] += doc["92"];
                this["29"] += doc["93"];
                this["30"] += doc["94"];
                this["31"] += doc["95"];
                this["32"] += doc["96"];
                this["33"] += doc["97"];

                this["45"] += doc["98"];
                this["46"] += doc["99"];
                this["47"] += doc["100"];
                this["48"] += doc["101"];
                this["49"] += doc["102"];
                this["50"] += doc["103"];
            }
        }

        /// <summary>
        /// Recomputes the derived fields in dependency order: row and column totals, percentage
        /// shares of the base, capped deductions, the spread of the deductions over the columns,
        /// the remaining amounts, their products with fixed factors, then the payment and
        /// settlement fields. Each derived field is assigned rather than added to, so repeated
        /// calls give the same result for the same inputs. The capping steps also overwrite the
        /// stored fields 66, 69, 103, 104 and 105.
        /// </summary>
        public override void Validate(PageField pf)
        {
            // DocumentNew ticks 6.1 by default, so this group starts with one box set.
            CheckBoxesOnlyOne(pf, new string[] { "6.1", "6.2" });

            // 27, 34 and 37 are the totals of the three revenue rows on page 1. 38 to 43 are
            // column totals; 35 and 36 join the columns their boxes sit in (third and sixth),
            // which is why 40 and 43 have three terms.
            this["27"] = this["21"] + this["22"] + this["23"] + this["24"] + this["25"] + this["26"];
            this["34"] = this["28"] + this["29"] + this["30"] + this["31"] + this["32"] + this["33"];
            this["37"] = this["35"] + this["36"];
            this["38"] = this["21"] + this["28"];
            this["39"] = this["22"] + this["29"];
            this["40"] = this["23"] + this["30"] + this["35"];
            this["41"] = this["24"] + this["31"];
            this["42"] = this["25"] + this["32"];
            this["43"] = this["26"] + this["33"] + this["36"];
            // 44 is the grand total of the revenue columns; it also equals 27 + 34 + 37, since
            // both sides sum the same fourteen fields.
            this["44"] = this["38"] + this["39"] + this["40"] + this["41"] + this["42"] + this["43"];

            // 51 totals the separate row 45 to 50, which gets its own shares 58 to 63 and is
            // handled apart from 38 to 43 in the later steps.
            this["51"] = this["45"] + this["46"] + this["47"] + this["48"] + this["49"] + this["50"];

            // The base combines both groups, so when it is positive the shares 52 to 63 add up to
            // 100. Example: 44 = 6000 and 51 = 4000 give a base of 10000.
            double podstawaOblTax = this["51"] + this["44"];

            // When the base is zero there is nothing to share, so fields 52 to 63 are 0; this also
            // prevents a division by zero. Example: field 38 = 3000 and a base of 10000 gives
            // field 52 = 30.
            if (podstawaOblTax > 0)
            {
                this["52"] = this["38"] * 100 / podstawaOblTax;
                this["53"] = this["39"] * 100 / podstawaOblTax;
                this["54"] = this["40"] * 100 / podstawaOblTax;
                this["55"] = this["41"] * 100 / podstawaOblTax;
                this["56"] = this["42"] * 100 / podstawaOblTax;
                this["57"] = this["43"] * 100 / podstawaOblTax;
                // 58 to 63 are shares of fields 45 to 50 themselves against the same base. A
                // negative base also takes the else branch, so negative totals give zero shares.
                this["58"] = this["45"] * 100 / podstawaOblTax;
                this["59"] = this["46"] * 100 / podstawaOblTax;
                this["60"] = this["47"] * 100 / podstawaOblTax;
                this["61"] = this["48"] * 100 / podstawaOblTax;
                this["62"] = this["49"] * 100 / podstawaOblTax;
                this["63"] = this["50"] * 100 / podstawaOblTax;
            }
            else
                for (int i = 52; i <= 63; i++)
                    this[i.ToString()] = 0;

            // 66 may not exceed 65; when it does, an info message is attached to 66 and the value
            // is lowered to 65. 66 is not read again in this method.
            if (this["66"] > this["65"])
            {
                UpdateErrorMessage(WarningType.Info, "66", "Ograniczono kwotę.");
                this["66"] = this["65"];
            }

            // 68 is the combined revenue less the deductions in 64, 65 and 67. Example: 44 = 9000,
            // 51 = 1000, 64 = 500, 65 = 300 and 67 = 200 give 68 = 9000.
            this["68"] = this["44"] + this["51"] - this["64"] - this["65"] - this["67"];

            // 69 is capped only after 68 has been recomputed, so the cap uses the current totals.
            // If 68 is negative, a larger 69 is cut to that negative value.
            if (this["69"] > this["68"])
            {
                UpdateErrorMessage(WarningType.Info, "69", "Ograniczono kwotę.");
                this["69"] = this["68"];
            }

            // 70 is what remains after 69. 72 takes the smaller of 71 and 70, and 73 carries the
            // unused part of 71. Example: 70 = 400 and 71 = 600 give 72 = 400 and 73 = 200.
            this["70"] = this["68"] - this["69"];
            if (this["71"] > this["70"])
            {
                this["72"] = this["70"];
            }
            else
                this["72"] = this["71"];
            this["73"] = this["71"] - this["72"];

            // 74 collects everything subtracted so far (64, 65, 67, 69 and the used part 72); the
            // following steps spread it over the columns by their shares.
            this["74"] = this["64"] + this["65"] + this["67"] + this["69"] + this["72"];

            //Oblicz przychody do odliczenia
            this["75"] = this["52"] * 0.01 * this["74"];
            // Each of 75 to 80 is its column's share of 74, capped at that column's total.
            // Example: share 52 = 30 and 74 = 1000 give 300; if 38 is only 200, 75 becomes 200.
            if (this["75"] > this["38"])
            {
                this["75"] = this["38"];
            }
            this["76"] = this["53"] * 0.01 * this["74"];
            if (this["76"] > this["39"])
            {
                this["76"] = this["39"];
            }
            this["77"] = this["54"] * 0.01 * this["74"];
            if (this["77"] > this["40"])
            {
                this["77"] = this["40"];
            }
            this["78"] = this["55"] * 0.01 * this["74"];
            if (this["78"] > this["41"])
            {
                this["78"] = this["41"];
            }
            this["79"] = this["56"] * 0.01 * this["74"];
            if (this["79"] > this["42"])
            {
                this["79"] = this["42"];
            }
            this["80"] = this["57"] * 0.01 * this["74"];
            if (this["80"] > this["43"])
            {
                this["80"] = this["43"];
            }

            // kw1 to kw6 are the shares of 74 that fall on fields 45 to 50. Unlike 75 to 80 they
            // are not capped, and 81 is their sum.
            double kw1 = this["58"] * 0.01 * this["74"];
            double kw2 = this["59"] * 0.01 * this["74"];
            double kw3 = this["60"] * 0.01 * this["74"];
            double kw4 = this["61"] * 0.01 * this["74"];
            double kw5 = this["62"] * 0.01 * this["74"];
            double kw6 = this["63"] * 0.01 * this["74"];
            this["81"] = kw1 + kw2 + kw3 + kw4 + kw5 + kw6;

            // 82 to 87 are each column's total minus its deduction. The caps above keep each of
            // them from falling below zero.
            this["82"] = this["38"] - this["75"];
            this["83"] = this["39"] - this["76"];
            this["84"] = this["40"] - this["77"];
            this["85"] = this["41"] - this["78"];
            this["86"] = this["42"] - this["79"];
            this["87"] = this["43"] - this["80"];

            // Each kw variable is reused to hold its field minus its share, then rounded by
            // Convert.ToInt32. That call rounds halves to even (2.5 gives 2, 3.5 gives 4) and
            // throws OverflowException outside the int range. Because the shares were not capped,
            // these results can be negative. Example: 45 = 1000.4 and kw1 = 200 give 800.4, stored
            // as 800.
            kw1 = this["45"] - kw1;
            kw1 = Convert.ToInt32(kw1);
            kw2 = this["46"] - kw2;
            kw2 = Convert.ToInt32(kw2);
            kw3 = this["47"] - kw3;
            kw3 = Convert.ToInt32(kw3);
            kw4 = this["48"] - kw4;
            kw4 = Convert.ToInt32(kw4);
            kw5 = this["49"] - kw5;
            kw5 = Convert.ToInt32(kw5);
            kw6 = this["50"] - kw6;
            kw6 = Convert.ToInt32(kw6);
            // 88 sums the rounded values, so it can differ from the unrounded total of 45 to 50
            // minus 81 by the rounding.
            this["88"] = kw1 + kw2 + kw3 + kw4 + kw5 + kw6;

            // 89 totals the remaining amounts of both groups.
            this["89"] = this["82"] + this["83"] + this["84"] + this["85"] + this["86"] + this["87"] + this["88"];
            // 91 to 96 multiply 82 to 87 by fixed factors, from 3 % for column one to 20 % for
            // column six. Example: 82 = 10000 gives 91 = 300.
            this["91"] = this["82"] * 0.03;
            this["92"] = this["83"] * 0.055;
            this["93"] = this["84"] * 0.085;
            this["94"] = this["85"] * 0.1;
            this["95"] = this["86"] * 0.17;
            this["96"] = this["87"] * 0.2;
            // 97 uses the rounded kw values with factors of their own, and kw5 and kw6 share 0.75.
            // Because 97 is assigned here, any value typed into it is replaced.
            this["97"] = kw1 * 0.15 + kw2 * 0.275 + kw3 * 0.42 + kw4 * 0.50 + kw5 * 0.75 + kw6 * 0.75;

            // 98 is read as stored; this method does not set it.
            this["99"] = this["91"] + this["92"] + this["93"] + this["94"] + this["95"] + this["96"] + this["97"] + this["98"];

            // 100 and 101 are also read as stored.
            this["102"] = this["99"] + this["100"] - this["101"];

            // The caps run in this order so each one uses the already-capped value before it: 103
            // is limited to 102, 104 to 103, and 105 to 102 minus 103.
            if (this["103"] > this["102"])
            {
                UpdateErrorMessage(WarningType.Info, "103", "Ograniczono kwotę.");
                this["103"] = this["102"];
            }

            if (this["104"] > this["103"])
            {
                UpdateErrorMessage(WarningType.Info, "104", "Ograniczono kwotę.");
                this["104"] = this["103"];
            }

            if (this["105"] > this["102"] - this["103"])
            {
                UpdateErrorMessage(WarningType.Info, "105", "Ograniczono kwotę.");
                this["105"] = this["102"] - this["103"];
            }

            // 107 is the smaller of 106 and what remains after 103 and 105. 108 is the unused rest
            // of 106, and 109 is what remains after 107. Example: 102 = 1000, 103 = 100, 105 = 0
            // and 106 = 1200 give 107 = 900, 108 = 300 and 109 = 0.
            if (this["106"] < this["102"] - this["103"] - this["105"])
            {
                this["107"] = this["106"];
            }
            else
                this["107"] = this["102"] - this["103"] - this["105"];

            this["108"] = this["106"] - this["107"];
            this["109"] = this["102"] - this["103"] - this["105"] - this["107"];

            // DocumentNew ticks 112.3 by default.
            CheckBoxesOnlyOne(pf, new string[] { "112.1", "112.2", "112.3" });

            // Both fields are always written; a negative difference is stored as 0. Example: field
            // 109 = 800, field 111 = 0 and field 113 = 1000 gives field 114 = 0 and field 115 =
            // 200.
            this["114"] = this["109"] + this["111"] - this["113"];

            // As computed, 114 and 115 are exact opposites of each other.
            this["115"] = this["113"] - this["109"] - this["111"];

            // 127 sums the eleven page 4 fields 116 to 126, laid out as a row of six and a row of
            // five.
            this["127"] = this["116"] + this["117"] + this["118"] + this["119"] + this["120"] + this["121"] + this["122"] + this["123"] + this["124"] + this["125"] + this["126"];

            // 131, the read-only box beside the KRS field, is derived from 109 through
            // CalcOPPValue.
            this["131"] = CalcOPPValue(this["109"]);

            // The 143 boxes are placed on the page in the order 143.3, 143.1, 143.2; the group is
            // passed by name, so that order does not matter here.
            CheckBoxesOnlyOne(pf, new string[] { "142.1", "142.2" });
            CheckBoxesOnlyOne(pf, new string[] { "143.1", "143.2", "143.3" });

            // Each count goes into one of the read-only number fields 135 to 141 on page 4, so
            // these pairs must stay in step with that layout.
            SetFieldChildCount(DocType.PIT_D_Document, "136");
            SetFieldChildCount(DocType.PIT_2K_Document, "137");
            SetFieldChildCount(DocType.PIT_O_Document, "135");
            SetFieldChildCount(DocType.PIT_28A_Document, "140");
            SetFieldChildCount(DocType.PIT_28B_Document, "141");
            SetFieldChildCount(DocType.NIP_1_Document, "138");
            SetFieldChildCount(DocType.NIP_3_Document, "139");

            // The base checks run last, so they see the fields as computed and capped above.
            base.Validate(pf);
        }

        /// <summary>
        /// Builds four pages over PNG images of the form. Apart from a few literal names, each
        /// field takes its name from the running counter fieldId, so the sequence of Add calls
        /// decides the numbers that Validate and UpdateFromChilds use. Inserting or removing a call
        /// shifts every later name until the counter is next reset.
        /// </summary>
        public override void DocumentNew()
        {
            int page = 0;
            // These are the x positions of the six revenue columns on page 1, about 111 apart,
            // plus the total column B at 940, which uses the wider fieldWidthB.
            float xAnchor1 = 269;
            float xAnchor3 = 381;
            float xAnchor5 = 493;
            float xAnchor7 = 604;
            float xAnchor9 = 716;
            float xAnchor11 = 827;
            float xAnchorB = 940;
            float fieldWidth = 105;
            float fieldWidthB = 160;
            float fieldYOffset;
            int fieldId;
            float fieldYAnchor;

            // page++ numbers the pages 0 to 3 in order of creation.
            Page pg = new Page(this, page++);

            // Nip.
            PageField fld;
            // Fields 1 and 4 are labelled through Tag with the taxpayer NIP and the tax year.
            fld = pg.AddNipField("1", new Rectangle(102, 93, 320, 26));
            fld.Tag = "Podatnik.Nip";

            // Rok.
            fld = pg.AddYearField("4", new Rectangle(812, 224, 118, 26));
            fld.Tag = "Tax.Year";
            fld = pg.AddUSField("5", new Rectangle(102, 415, 550, 26));
            // 6.1 is ticked by default, giving the one-box check in Validate a starting choice.
            fld = pg.AddCheckedField("6.1", new Rectangle(677, 422, 15, 15));
            fld.SetValue(true);
            fld = pg.AddCheckedField("6.2", new Rectangle(851, 422, 15, 15));
            // The taxpayer block starts numbering at 7, and GetPodatnikLongName,
            // GetPodatnikShortName and GetPodatnikPesel read from that range. The counter then
            // starts at 21, the first revenue field.
            AddPodatnikData(pg, "Podatnik", 7, 106, 507, 46.6f);
            fieldId = 21;

            // Przychód.
            fieldYAnchor = 880;
            fieldYOffset = 94;
            // Row one holds 21 to 26 in the six columns and 27, the row total, in column B.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchorB, fieldYAnchor, fieldWidthB, 26));

            // Row two sits 94 lower and holds 28 to 33 plus the total 34.
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchorB, fieldYAnchor, fieldWidthB, 26));

            // The short row at a fixed y holds 35 in the third column, 36 in the sixth and the
            // total 37 in B; these positions match the column sums in Validate.
            fieldYAnchor = 1066;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchorB, fieldYAnchor, fieldWidthB, 26));

            // This row holds the column totals 38 to 43 and the grand total 44.
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchorB, fieldYAnchor, fieldWidthB, 26));

            // The second group, 45 to 50, has its total 51 in B.
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchorB, fieldYAnchor, fieldWidthB, 26));

            // The percent boxes are narrower. 52 to 57 sit under the column totals.
            fieldYAnchor = 1345;
            fieldWidth = 80;
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));

            // 58 to 63 sit under the shares of 45 to 50.
            fieldYAnchor += fieldYOffset;
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            fld = pg.AddPercentField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));

            pg.ImageName = "Png\\pit-28-2008_1.png";
            // The counter leaves page 1 at 64.
            m_pages.Add(pg);

            // Strona 2
            pg = new Page(this, page++);
            
            // Page 2 is a single column at x 833. It holds 64 to 68, then 69 to 73 after a jump to
            // y 463, then 74 alone at 744.
            xAnchor1 = 833;
            fieldWidth = 260;
            fieldYAnchor = 185;
            fieldYOffset = 46.6f;
            
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor = 463;
            
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));

            fieldYAnchor = 744;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            // 75 to 81 hold the column deductions and their sum 81.
            fieldYAnchor = 835;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor = 1205;

            // Rows tighten to 44.6 for the short-currency fields 82 to 89.
            fieldYOffset = 44.6f;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;

            pg.ImageName = "Png\\pit-28-2008_2.png";
            // The counter leaves page 2 at 90.
            m_pages.Add(pg);

            // Strona 3
            pg = new Page(this, page++);
            // Field 90 is a wide box at the top of page 3.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(770, 170, 330, 26));

            fieldYAnchor = 263;
            fieldWidth = 170;
            xAnchor1 = 842;
            // 91 to 96 sit in one row of unequal widths and receive the products computed in
            // Validate.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(101, fieldYAnchor, 155, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(266, fieldYAnchor, 155, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(432, fieldYAnchor, 170, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(608, fieldYAnchor, 155, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(773, fieldYAnchor, 150, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(932, fieldYAnchor, 170, 26));

            fieldYAnchor = 355;
            fieldWidth = 495;
            // 97 and 98 sit side by side; only 97 is computed.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(103, fieldYAnchor, 495, 26));
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(609, fieldYAnchor, 490, 26));

            fieldYAnchor = 403;
            fieldWidth = 260;
            fieldYOffset = 46.6f;
            // 99 to 102 use 46.6 spacing, and 103 to 108 follow from y 636.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor = 636;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor = 961;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));

            // The y step is taken before 110 is added because 110 uses a fixed rectangle of its
            // own. 111 uses the stepped y, so 110 and 111 share one row.
            fieldYAnchor += fieldYOffset;
            fld = pg.AddYearField(string.Format("{0}", fieldId++), new Rectangle(706, 1009, 118, 26));
            fld.Attribute = Field.FieldAttribute.NotRequired;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));

            fld = pg.AddCheckedField("112.1", new Rectangle(230, 1106, 15, 15));
            fld = pg.AddCheckedField("112.2", new Rectangle(553, 1106, 15, 15));
            fld = pg.AddCheckedField("112.3", new Rectangle(902, 1106, 15, 15));
            // fld is the 112.3 box here, so the third box is the default.
            fld.SetValue(true);
            fieldYAnchor = 1195;
            // The checkboxes use literal names, so the counter is still at 112; setting 113 skips
            // 112, which exists only as the 112.n boxes.
            fieldId = 113;

            // 113 to 115 use the offset still set to 46.6 from above.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldYAnchor += fieldYOffset;
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));

            pg.ImageName = "Png\\pit-28-2008_3.png";
            m_pages.Add(pg);

            // Strona 4
            pg = new Page(this, page++);

            // Page 4 has new column anchors: 116 to 121 sit in one row and 122 to 126 in the row
            // below.
            fieldYAnchor = 269;
            xAnchor1 = 263;
            xAnchor3 = 402;
            xAnchor5 = 541;
            xAnchor7 = 681;
            xAnchor9 = 820;
            xAnchor11 = 959;
            fieldWidth = 115;

            // 116.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            // 117.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            // 118.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            // 119.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            // 120.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            // 121.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor11, fieldYAnchor, fieldWidth, 26));
            
            fieldYAnchor = 362;
            xAnchor1 = 263;
            xAnchor3 = 402;
            xAnchor5 = 541;
            xAnchor7 = 681;
            xAnchor9 = 820;
            
            // 122.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            // 123.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor3, fieldYAnchor, fieldWidth, 26));
            // 124.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor5, fieldYAnchor, fieldWidth, 26));
            // 125.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor7, fieldYAnchor, fieldWidth, 26));
            // 126.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor9, fieldYAnchor, fieldWidth, 26));
            
            fieldYAnchor = 408;
            fieldWidth = 250;
            xAnchor1 = 820;

            // 127.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));
            fieldWidth = 250;
            // 128 sits one step below 127, using the 46.6 offset left from page 3.
            fieldYAnchor += fieldYOffset;
            // 128.
            fld = pg.AddShortCurrencyField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, fieldWidth, 26));

            // 129 is the OPP selector and 130, added below it, is the KRS text field.
            fieldYAnchor = 554;
            xAnchor1 = 100;
            PageField oppField = pg.AddOppField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, 980, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            fieldYAnchor = 601;
            fld = pg.AddTextField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, 370, 26));
            Document.SetKrsRegex(fld);
            // The KRS field becomes read-only unless the OPP settings include the Editable flag;
            // the bit test requires that flag to be set.
            if ((OppSettings.GetOppAttribute() & PageOppField.OppAttribute.Editable) != PageOppField.OppAttribute.Editable)
            {
                fld.Attribute = Field.FieldAttribute.ReadOnly;
            }
            // This is an exact type comparison, so an instance of a subclass of PageOppField, or
            // of another type, is not linked to the KRS field.
            if (oppField.GetType() == typeof(PageOppField))
            {
                PageOppField krsOppField = (PageOppField)oppField;
                krsOppField.SetKrsField(fld);
            }

            // This is field 131, which Validate fills from CalcOPPValue. The fields before it are
            // 129, the OPP selector, and 130, the KRS text. The seven read-only number fields
            // further down are 135 to 141, which hold the attachment counts set in Validate.
            fld = pg.AddCurrencyField(string.Format("{0}", fieldId++), new RectangleF(902, fieldYAnchor, 170, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;

            fieldYAnchor = 724;
            // 132 is free text, 133 is a second OPP field with empty name keys, and 134 is a
            // checkbox.
            fld = pg.AddTextField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, 980, 26));

            fieldYAnchor = 770;
            fld = pg.AddOppField(string.Format("{0}", fieldId++), new RectangleF(xAnchor1, fieldYAnchor, 830, 26), OppSettings.GetOppTargetDetailAttribute(), OppSettings.GetOppTargetDetail(), "", "");
            fld = pg.AddCheckedField(string.Format("{0}", fieldId++), new Rectangle(1010, 779, 15, 15));
            
            fieldYAnchor = 897;
            fieldWidth = 80;
            // 135 to 141 are filled by SetFieldChildCount in Validate, so they are made read-only.
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(96, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(188, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(277, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(375, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(471, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;
            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(570, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;

            fld = pg.AddNumberField(string.Format("{0}", fieldId++), new RectangleF(681, fieldYAnchor, fieldWidth, 26));
            fld.Attribute = Field.FieldAttribute.ReadOnly;

            // Groups 142 and 143 use literal names, and 144 and 145 are free text.
            fld = pg.AddCheckedField("142.1", new Rectangle(823, 908, 15, 15));
            fld = pg.AddCheckedField("142.2", new Rectangle(963, 908, 15, 15));
            fld = pg.AddCheckedField("143.3", new Rectangle(134, 988, 15, 15));
            fld = pg.AddCheckedField("143.1", new Rectangle(239, 988, 15, 15));
            fld = pg.AddCheckedField("143.2", new Rectangle(345, 988, 15, 15));
            fld = pg.AddTextField("144", new RectangleF(474, 959, 610, 60));

            fieldYAnchor = 1047;
            fld = pg.AddTextField("145", new RectangleF(95, fieldYAnchor, 980, 26));
            
            pg.ImageName = "Png\\pit-28-2008_4.png";
            m_pages.Add(pg);

            // Pola określone jako tylko do odczytu.
            SetFieldAttribute(21, 64, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(75, 88, Field.FieldAttribute.ReadOnly);
            SetFieldAttribute(91, 97, Field.FieldAttribute.ReadOnly);
            // 27 - Obliczane.
            // 34 - Obliczane.
            // 37 - Obliczane.
            // 67 - Obliczane.
            // 68 - Obliczane.
            // 69 - Obliczane.
            // 70 - Obliczane.
            // 71 - Obliczane.
            // 72 - Obliczane.
            // 73 - Obliczane.
            // 74 - Obliczane.
            // 89 - Obliczane.
            // 97 - Obliczane.
            // 99 - Obliczane.
            // 102 - Obliczane.
            // 105 - Obliczane.
            // 106 - Obliczane.
            // 108 - Obliczane.
            // 109 - Obliczane.
            // 114 - Obliczane.
            // 115 - Obliczane.
            // 127 - Obliczane.
            SetReadOnlyFieldAttribute(new String[] {   "27",    "34",   "37",   "67",   "68",   "69", 
                                                       "70",    "71",   "72",   "73",   "74",   "89", 
                                                       "97",    "99",  "102",  "105",  "106",  "108",
                                                      "109",   "114",  "115",  "127"});
        }

        public override string GetUSAccount()
        {
            // Field 5 is added by AddUSField; the cast assumes it stays a PageUSField and throws
            // InvalidCastException otherwise.
            PageUSField us = (PageUSField)GetField("5");
            return us.GetAccountNumber();
        }

        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }

        public override string GetTax()
        {
            // Returns 114 as stored, so the amount is current only after Validate has run.
            return GetField("114").Value.ToString();
        }

        public override string GetPodatnikNip()
        {
            return GetField("1").Value.ToString();
        }

        public override string GetPodatnikYear()
        {
            return GetField("4").Value.ToString();
        }

        public override string GetPodatnikLongName()
        {
            // 7 is the starting number passed to AddPodatnikData in DocumentNew.
            return GetPodatnikLongName(7);
        }

        public override string GetPodatnikShortName()
        {
            return GetPodatnikShortName(7);
        }

        public override string GetPodatnikPesel()
        {
            // Field 10 lies between 7, where the taxpayer block starts, and 21, where the counter
            // begins, so it is not one of the counter-named fields.
            return GetField("10").Value.ToString();
        }
    }
}
