/*
 * Models a three-page tax form on top of Document. DocumentNew lays out numbered fields on page
 * images. UpdateFromChilds pulls totals from attached PIT_B and PIT_ZG child documents, and
 * Validate recomputes the dependent boxes in one fixed chain. Boxes are addressed by their printed
 * number as a string through the indexer, which reads and writes doubles. UpdateFromChilds reads
 * boxes 37 and 46, which in this class only Validate writes. Validate reads box 48, which only
 * UpdateFromChilds writes, so each method works from the other's last results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

using Utility;

namespace Pity
{
    public class PIT_36L_Document : Document
    {
        /// <summary>
        /// bPodatnik is only passed on to the base constructor.
        /// </summary>
        public PIT_36L_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-36l-2008.pdf";
            m_docType = DocType.PIT_36L_Document;
        }

        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();

            PageField field = null;

            // Each check first posts a Null entry for its field, so the Error call below, when
            // reached, is the field's latest update in this pass; when the condition is not met
            // only the Null entry stands.
            UpdateErrorMessage(WarningType.Null, "23", "");
            // Box 22 is a checkbox whose Value is unboxed to bool, so this throws if Value is null
            // or not a bool; when ticked, box 23 must hold a year.
            if ((bool)GetField("22").Value)
            {
                field = GetField("23");
                if (field.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, field.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 22");
                }
            }

            // Straty z lat ubieglych.
            // Jesli sa jakies straty, to prosilbym wpisanie skad.
            field = GetField("34");
            // The warning is keyed by the text field's name rather than box 34, since the text
            // field is the one the user has to fill in.
            UpdateErrorMessage(WarningType.Null, "Straty z lat ubiegłych", "");
            if (!field.IsEmpty())
            {
                field = GetField("Straty z lat ubiegłych");
                if (field.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, field.Name, "Należy wymienić źródla strat z lat ubiegłych");
                }
            }
        }

        public override void UpdateFromChilds()
        {
            // The base work runs first; the four boxes are then zeroed so the loops below add onto
            // nothing rather than onto the previous pass's totals.
            base.UpdateFromChilds();
            this["24"] = 0.0;
            this["25"] = 0.0;
            this["26"] = 0.0;
            this["27"] = 0.0;

            // Each PIT_B child adds its boxes 53 to 56 to boxes 24 to 27, in that order.
            List<Document> docList = Document.GetChildDocuments(this, DocType.PIT_B_Document);

            foreach (Document doc in docList)
            {
                this["24"] += doc["53"];
                this["25"] += doc["54"];
                this["26"] += doc["55"];
                this["27"] += doc["56"];
            }

            double foreignIncome = 0;
            double foreignTax = 0; // suma podatkow w obcym kraju

            // PIT_ZG children add their box 30 income to box 24 and are also tallied apart; their
            // box 31 feeds the foreign tax total.
            docList = Document.GetChildDocuments(this, DocType.PIT_ZG_Document);
            foreach (Document doc in docList)
            {
                this["24"] += doc["30"];
                foreignIncome += doc["30"];
                foreignTax += doc["31"];
            }

            double creditLimit = 0;
            // Box 26 is recomputed from the totals, replacing the PIT_B sum gathered into it
            // above.
            this["26"] = this["24"] - this["25"];
            // Box 37 is the divisor, so a zero there skips the formula and leaves the limit at 0;
            // boxes 37 and 46 carry the values from the last Validate.
            if ((this["26"] + this["31"]) > 0
                && this["37"] != 0)
            {
                // Pro-rata limit: tax times foreign share of the base. Example: box 46 = 1900,
                // foreignIncome = 2000, box 37 = 10000 gives 380.
                creditLimit = this["46"] * foreignIncome / this["37"];
            }
            // The credit is capped both by the pro-rata limit and by the tax paid abroad: a limit
            // of 380 with foreign tax of 500 gives 380; with no PIT_ZG children both are 0, and so
            // is box 48.
            this["48"] = Math.Min(creditLimit, foreignTax);
        }

        public override void Validate(PageField pf)
        {
            Document doc = this;

            // Boxes 6.1 and 6.2 choose between an original and a correction filing; IsKorekta
            // reads 6.2.
            CheckBoxesOnlyOne(pf, new string[] { "6.1", "6.2" });

            // Each pair holds a difference and its mirror: with 24 = 5000 and 25 = 3000, this
            // computes 2000 for box 26 and -2000 for box 27.
            doc["26"] = doc["24"] - doc["25"];
            doc["31"] = doc["29"] - doc["30"];
            doc["27"] = doc["25"] - doc["24"];
            doc["32"] = doc["30"] - doc["29"];

            {
                // Deductions in 34 and 35 may not exceed 26 plus 31; CheckSum is called only when
                // they do, and it gets the two box names involved.
                double sum = doc["34"] + doc["35"];
                string[] t = { "34", "35" };
                double max = doc["26"] + doc["31"];
                if (sum > max)
                {
                    CheckSum(sum, max, t);
                }
            }

            // Box 36 is capped at box 35, and an Info message records the change.
            if (doc["36"] > doc["35"])
            {
                doc["36"] = doc["35"];
                UpdateErrorMessage(WarningType.Info, "36", "Ograniczono kwotę.");
            }

            // From here each step reads boxes set by the lines before it, so reordering them would
            // compute from stale values.
            doc["37"] = doc["26"] + doc["31"] - doc["34"] - doc["35"];
            doc["44"] = doc["37"] + doc["39"];
            doc["45"] = doc["44"];
            // Flat 19 percent rate: box 45 = 10000 gives box 46 = 1900.
            doc["46"] = doc["45"] * 0.19;
            // Box 48 is not computed in this method; it holds whatever UpdateFromChilds last
            // wrote.
            doc["49"] = doc["46"] + doc["47"] - doc["48"];

            {
                // Reductions in 50 and 52 are checked against the tax in box 49, the same way 34
                // and 35 were checked above.
                double sum = doc["50"] + doc["52"];
                string[] t = { "50", "52" };
                double max = doc["49"];
                if (sum > max)
                {
                    CheckSum(sum, max, t);
                }
            }

            if (doc["51"] > doc["50"])
            {
                doc["51"] = doc["50"];
                UpdateErrorMessage(WarningType.Info, "51", "Ograniczono kwotę.");
            }

            // Box 51 is only capped by box 50 and is not subtracted here.
            doc["53"] = doc["49"] - doc["50"] - doc["52"];

            doc["55"] = doc["53"] + doc["54"];
            // Boxes 57 and 58 form another mirrored pair around 55 and 56.
            doc["56"] = doc["28"] + doc["33"];
            doc["57"] = doc["55"] - doc["56"];
            doc["58"] = doc["56"] - doc["55"];

            // Here the message is posted before the cap, unlike boxes 36 and 51, with the same
            // result.
            if (doc["63"] > doc["62"])
            {
                UpdateErrorMessage(WarningType.Info, "63", "Ograniczono kwotę.");
                doc["63"] = doc["62"];
            }
            doc["65"] = doc["62"] - doc["63"] - doc["64"];
            doc["66"] = doc["63"] + doc["64"] - doc["62"];

            // Boxes 67 and 68 are exact negatives: with 55 = 1000, 59 = 200 and the rest 0, box 67
            // is 800 and box 68 is -800. GetTax returns box 67.
            doc["67"] = doc["55"] + doc["60"] + doc["61"] + doc["65"] - doc["59"] - doc["66"];
            doc["68"] = doc["59"] + doc["66"] - doc["55"] - doc["60"] - doc["61"] - doc["65"];

            // The charity amount in box 107 is derived from box 55 by CalcOPPValue.
            doc["107"] = CalcOPPValue(doc["55"]);

            // Child document counts go into boxes 111 to 114; box 114 counts NIP_1 and NIP_3
            // children together.
            SetFieldChildCount(DocType.PIT_ZG_Document, "113");
            SetFieldChildCount(DocType.PIT_B_Document, "111");
            SetFieldChildCount(DocType.PIT_Z_Document, "112");
            SetFieldChildCount(DocType.NIP_1_Document, DocType.NIP_3_Document, "114");

            // The base runs last, after every computed box has been updated.
            base.Validate(pf);
        }

        public override void DocumentNew()
        {
            // i numbers the pages 0 to 2 in creation order.
            int i = 0;
            // Coordinates are in the pixels of the page PNG images set below; x0 to x4 are the
            // five columns of the first two currency rows.
            float x0 = 270.0f;
            float x1 = 439.0f;
            float x2 = 607.0f;
            float x3 = 772.0f;
            float x4 = 940.0f;
            float x5;

            float width = 150.0f;
            // Row pitch for page one; later pages switch to 46.0 and then 70.0.
            float dy = (float)46.6;

            float columnSpacing = 40.0f;

            // The counter starts at 24, the name of the first numbered field, and is only advanced
            // by the Add calls below.
            int ile = 24;
            // This starting value is replaced before any field is placed.
            float y = 1068.0f;

            PageField field;

            Page p0 = new Page(this, i++);

            field = p0.AddNipField("1", new Rectangle(106, 94, 321, 26));
            field.Tag = "Podatnik.Nip";

            field = p0.AddYearField("4", new Rectangle(603, 277, 118, 26));
            field.Tag = "Tax.Year";

            field = p0.AddUSField("5", new Rectangle(106, 511, 540, 26));

            field = p0.AddCheckedField("6.1", new Rectangle(677, 517, 15, 15));
            // A new form starts as an original filing, with 6.1 ticked.
            field.SetValue(true);

            field = p0.AddCheckedField("6.2", new Rectangle(887, 517, 15, 15));

            // The taxpayer block starts at field number 7, the same start the name getters below
            // pass on.
            AddPodatnikData(p0, "Podatnik", 7, 106, 602, dy);

            field = p0.AddCheckedField("21", new Rectangle(131, 872, 15, 15));
            field = p0.AddCheckedField("22", new Rectangle(131, 898, 15, 15));
            field = p0.AddYearField("23", new Rectangle(541, 974, 118, 26));

            y = 1160;
            // Each call names the field with the current counter and then increments it; the
            // trailing comments give the resulting name.
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 24
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 25
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 26
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 27
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 28

            y += dy;
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 29
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 30
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 31
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 32
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 33

            field = p0.AddTextField("Straty z lat ubiegłych", new RectangleF(103, 1300, 600, 26));

            y = 1301.0f;
            width = 207;

            // After ten fields the counter is already 34, so this only restates it; boxes 34 to 37
            // stack in one column at x0 = 886, 207 wide.
            ile = 34;
            x0 = 886;
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 34
            y += dy;
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 35
            y += dy;
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 36
            y += dy;
            field = p0.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 37

            p0.ImageName = "Png\\pit-36l-2008_1.png";
            m_pages.Add(p0);

            // The counter, column and width carry over, so page two starts at box 38 in the same
            // column.
            Page p1 = new Page(this, i++);
            y = 139.0f;
            dy = (float)46.0;

            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 38
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 39
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 40
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 41
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 42
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 43
            // Fixed y values start new sections of the printed page, breaking the regular pitch.
            y = 461.0f;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 44
            y += dy;
            field = p1.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 45
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 46
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 47
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 48
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 49
            y = 786.0f;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 50
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 51
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 52
            y = 972.0f;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 53
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 54
            y += dy;
            field = p1.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 55
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 56
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 57
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 58
            y = 1295.0f;
            field = p1.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 59
            y += dy;
            field = p1.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 60
            y += dy;
            field = p1.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 61
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 62
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 63
            y += dy;
            field = p1.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 64
            p1.ImageName = "Png\\pit-36l-2008_2.png";
            m_pages.Add(p1);

            Page p2 = new Page(this, i++);
            y = 95.0f;
            // Boxes 65 to 68 sit in a column slightly right of the earlier one.
            x0 = 892.0f;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 65
            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 66
            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 67
            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 68
            y = 379.0f;


            // Six evenly spaced columns: x0 = 268 with 139.5 spacing puts x5 at 965.5. Boxes 69 to
            // 104 fill six rows of six, each 112 wide.
            columnSpacing = 139.5f;
            dy = (float)70.0;

            x0 = 268.0f;
            x1 = x0 + columnSpacing;
            x2 = x1 + columnSpacing;
            x3 = x2 + columnSpacing;
            x4 = x3 + columnSpacing;
            x5 = x4 + columnSpacing;

            width = 112;

            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 69
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 70
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 71
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 72
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 73
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 74

            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 75
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 76
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 77
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 78
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 79
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 80

            y = 564.0f;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 81
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 82
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 83
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 84
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 85
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 86

            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 87
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 88
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 89
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 90
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 91
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 92

            y = 755.0f;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 93
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 94
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 95
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 96
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 97
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 98

            y += dy;
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26)); // 99
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26)); // 100
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26)); // 101
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26)); // 102
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x4, y, width, 26)); // 103
            field = p2.AddShortCurrencyField(string.Format("{0}", ile++), new RectangleF(x5, y, width, 26)); // 104

            y = 924.0f;
            x0 = 105.0f;
            PageField oppField = p2.AddOppField(string.Format("{0}", ile++), new RectangleF(x0, y, 980, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs"); // 105

            y = 969.0f;
            // Box 106 is a text field that SetKrsRegex gives its pattern.
            field = p2.AddTextField(string.Format("{0}", ile++), new RectangleF(x0, y, 370, 26)); // 106

            Document.SetKrsRegex(field);

            // Box 106 becomes read-only unless the settings' attribute flags include Editable.
            if ((OppSettings.GetOppAttribute() & PageOppField.OppAttribute.Editable) != PageOppField.OppAttribute.Editable)
            {
                field.Attribute = Field.FieldAttribute.ReadOnly;
            }

            // The link is made only when AddOppField returned exactly a PageOppField; the exact
            // type test excludes subclasses.
            if (oppField.GetType() == typeof(PageOppField))
            {
                PageOppField of = (PageOppField)oppField;
                of.SetKrsField(field);
            }

            // Validate fills box 107 from box 55, so it is read-only.
            field = p2.AddCurrencyField(string.Format("{0}", ile++), new RectangleF(912, y, 170, 26)); // 107
            field.Attribute = Field.FieldAttribute.ReadOnly;

            y = 1078;
            field = p2.AddTextField(string.Format("{0}", ile++), new RectangleF(x0, y, 980, 26)); // 108

            y = 1122;
            field = p2.AddOppField(string.Format("{0}", ile++), new RectangleF(x0, y, 830, 26), OppSettings.GetOppTargetDetailAttribute(), OppSettings.GetOppTargetDetail(), "", ""); // 109
            field = p2.AddCheckedField(string.Format("{0}", ile++), new Rectangle(1013, 1128, 15, 15)); // 110

            y = 1213;
            // x0 is still 105, so boxes 111 to 114 start at the left margin; 115 and 116 on the
            // next row use x0 and x2.
            x1 = 325.0f;
            x2 = 549.0f;
            x3 = 773.0f;
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26));  // 111
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x1, y, width, 26));  // 112
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26));  // 113
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x3, y, width, 26));  // 114

            y += 46.6f;
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x0, y, width, 26));  // 115
            field = p2.AddNumberField(string.Format("{0}", ile++), new RectangleF(x2, y, width, 26));  // 116
            p2.ImageName = "Png\\pit-36l-2008_3.png";
            m_pages.Add(p2);

            // Boxes 24 to 27 come from the schedules, and 111 to 114 from schedule counts, so the
            // user cannot edit them; each range leaves out its second number.
            SetFieldAttribute(24, 28, Field.FieldAttribute.ReadOnly);
            // Boxes 115 and 116 fall outside both ranges and stay editable.
            SetFieldAttribute(111, 115, Field.FieldAttribute.ReadOnly);

            // Validate assigns every box listed here, so input typed into them would be
            // overwritten.
            string[] ro = { "26", "27", "31", "32", "37", "44", "45", "46", "49", "53", "55", "56", "57", "58", "65", "66", "67", "68" };
            SetReadOnlyFieldAttribute(ro);
        }

        public override string GetUSAccount()
        {
            // The cast assumes box 5 is a PageUSField; the account comes from the row matching its
            // current selection.
            PageUSField field = (PageUSField)GetField("5");
            return field.GetAccountNumber();
        }

        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }

        public override string GetTax()
        {
            // Box 67 is the final amount from Validate's chain.
            return GetField("67").Value.ToString();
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
            // 7 is the first field number of the taxpayer block laid out by AddPodatnikData.
            return GetPodatnikLongName(7);
        }

        public override string GetPodatnikShortName()
        {
            return GetPodatnikShortName(7);
        }

        public override string GetPodatnikPesel()
        {
            return GetField("10").Value.ToString();
        }

        public override bool IsKorekta()
        {
            // The unboxing cast requires the checkbox Value to be a bool.
            return ((bool)GetField("6.2").Value);
        }


    }
}
