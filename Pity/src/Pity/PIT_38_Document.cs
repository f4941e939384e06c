/*
 * Defines the PIT-38 form document: its page layout, its arithmetic between fields, and its links
 * to attached child forms. DocumentNew must run first, because every other method looks fields up
 * by the names it creates. Validate recomputes the derived fields in dependency order.
 * UpdateFromChilds adds values from PIT-ZG children into fields 23 and 33. The getters read fixed
 * field names, so they depend on that numbering.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Pity
{
    public class PIT_38_Document : Document
    {
        /// <summary>
        /// Sets the PDF template and the document type. The bPodatnik flag is passed on to the base
        /// class unchanged.
        /// </summary>
        public PIT_38_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\pit-38-2008.pdf";
            m_docType = DocType.PIT_38_Document;
        }

        /// <summary>
        /// Recomputes fields 23 and 33 from the PIT-ZG child documents.
        /// </summary>
        public override void UpdateFromChilds()
        {
            base.UpdateFromChilds();
            // The added part of field 23 is reset first, so a repeated call does not add the
            // children a second time.
            GetField("23").SetAddedValue(0.0);

            double sum = 0;
            List<Document> childs = Document.GetChildDocuments(this, DocType.PIT_ZG_Document);
            foreach (Document child in childs)
            {
                PageField f = GetField("23");
                // Child field 32 goes into the added value of field 23. Child field 33 is summed
                // separately and feeds the cap below.
                f.SetAddedValue(f.GetAddedValue() + child["32"]);
                sum += child["33"];
            }
            double creditLimit = 0.0;
            // This guard avoids division by zero. When field 27 is zero or below, the limit stays
            // 0.
            if (this["27"] > 0.0)
            {
                // Example: with this["32"] = 1900, this["23"] = 2000 and this["27"] = 10000, the
                // limit is 1900 × 2000 / 10000 = 380.
                creditLimit = (this["32"] * this["23"]) / this["27"];
            }

            // Field 33 takes the smaller of the limit and the children's sum. With a limit of 380
            // and a sum of 500, field 33 becomes 380.
            this["33"] = Math.Min(creditLimit, sum);
        }

        /// <summary>
        /// After the header, fields are named by iField, which starts at 21 and increases by one
        /// for each field created. Adding or removing a field here shifts the name of every later
        /// field. That would break Validate, the read-only lists below and the getters.
        /// </summary>
        public override void DocumentNew()
        {
            int iPage = 0;

            float start = 353f;
            float end = 535f;
            float start2 = 743f;
            float end2 = 926f;
            float end3;
            float end4;
            float end5;

            float x = 175f;
            float width = 200f;
            float dy = 46.6f;
            float dx = 40.0f;

            int iField = 21;

            float y = 1068f;
            PageField f;
            Page p = new Page(this, iPage++);
            f = p.AddNipField("1", new Rectangle(106, 94, 321, 26));
            f.Tag = "Podatnik.Nip";
            f = p.AddYearField("4", new Rectangle(562, 229, 118, 26)); f.Tag = "Tax.Year";
            f = p.AddUSField("5", new Rectangle(106, 557, 890, 26));
            f = p.AddCheckedField("6.1", new Rectangle(376, 608, 15, 15));
            // Field 6.1 starts checked. Validate keeps 6.1 and 6.2 mutually exclusive, and
            // IsKorekta reads 6.2.
            f.SetValue(true);
            f = p.AddCheckedField("6.2", new Rectangle(664, 608, 15, 15));
            // The taxpayer data block starts at field 7. GetPodatnikPesel reads field 10 and the
            // name getters pass 7, so they rely on this block's layout.
            AddPodatnikData(p, "Podatnik", 7, 106, 694, dy);
            
            
            // Creates fields 21 to 28: 21 and 22 on the first row, 23 and 24 on the second, and 25
            // to 28 on the third. On the third row, 27 and 28 sit in a second pair of columns.
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(start, y, x, 26f));
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(end, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(start, y, x, 26f));
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(end, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(start, y, x, 26f));
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(end, y, width, 26f));
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(start2, y, x, 26f));
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(end2, y, x, 26f));

            x = 890f;
            y = 1251f;
            dy = 44.5f;

            // Field 29 is created here, followed by field 30.
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));

            // Field 31 is a percentage that defaults to 19. Validate sets field 32 to 31 × 30 ×
            // 0.01.
            f = p.AddPercentField(String.Format("{0}", iField++), new System.Drawing.Rectangle(298, 1340, 128, 26));
            f.SetValue(19);

            y += dy;
            // Fields 32, 33 and 34 close the first page.
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            p.ImageName = @"Png\pit-38-2008_1.png";
            m_pages.Add(p);

            p = new Page(this, iPage++);

            x = 890f;
            // This evaluates to 90, the top of field 35 on the second page. Field 36 follows.
            y = 678f - 588f;
            dy = 46.6f;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));

            y = 228f;
            // Creates fields 37 to 45 in a single column.
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(x, y, width, 26f));


            dx = 139.5f;
            dy = 70f;
            start = 264f;

            // Six column positions spaced 139.5 apart: 264, 403.5, 543, 682.5, 822 and 961.5. They
            // hold fields 46 to 51 on the first row and 52 to 57 on the second.
            end = start + dx;
            end2 = end + dx;
            end3 = end2 + dx;
            end4 = end3 + dx;
            end5 = end4 + dx;

            x = 112f;
            y = 741f;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(start, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end2, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end3, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end4, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end5, y, x, 26f));
            y += dy;
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(start, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end2, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end3, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end4, y, x, 26f));
            f = p.AddShortCurrencyField(String.Format("{0}", iField++), new RectangleF(end5, y, x, 26f));

            dx = 100f;
            y = 909f;
            // Field 58: the charity choice. Its KRS partner field is created next and linked below
            // when op is a PageOppField.
            PageField op = p.AddOppField(String.Format("{0}", iField++), new RectangleF(dx, y, 980, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            y = 952f;
            // Field 59 is created here.
            f = p.AddTextField(String.Format("{0}", iField++), new RectangleF(dx, y, 370f, 26f));
            SetKrsRegex(f);
            // Field 59 is editable only when OppSettings reports the Editable flag.
            if ((OppSettings.GetOppAttribute() & PageOppField.OppAttribute.Editable) != PageOppField.OppAttribute.Editable)
            {
                f.Attribute = Field.FieldAttribute.ReadOnly;
            }
            // This is an exact type comparison, so an object of a type derived from PageOppField
            // would not be linked to field 59.
            if (op.GetType() == typeof(PageOppField))
            {
                PageOppField opx = (PageOppField)op;
                opx.SetKrsField(f);
            }

            // Field 60 is made read-only here rather than in the lists below.
            f = p.AddCurrencyField(String.Format("{0}", iField++), new RectangleF(902f, y, 170f, 26f));
            f.Attribute = Field.FieldAttribute.ReadOnly;
            y = 1067f;
            // Field 61 is a taller text box. Field 62 is another OPP field built from the
            // target-detail settings, and field 63 is a checkbox.
            f = p.AddTextField(String.Format("{0}", iField++), new RectangleF(dx, y, 980f, 40f));

            y = 1137f;
            f = p.AddOppField(String.Format("{0}", iField++), new RectangleF(dx, y, 830, 26), OppSettings.GetOppTargetDetailAttribute(), OppSettings.GetOppTargetDetail(), "", "");
            f = p.AddCheckedField(String.Format("{0}", iField++), new Rectangle(1010, 1147, 15, 15));

            y = 1232f;
            end = 598f;

            // Fields 64 and 65 hold the counts of NIP-3 and PIT-ZG children, which Validate fills
            // in.
            f = p.AddNumberField(String.Format("{0}", iField++), new RectangleF(dx, y, x, 26f));
            f = p.AddNumberField(String.Format("{0}", iField++), new RectangleF(end, y, x, 26f));

            p.ImageName = @"Png\pit-38-2008_2.png";
            m_pages.Add(p);

            // Fields 25 to 28 and the listed ones are read-only because Validate or
            // UpdateFromChilds overwrite them; 29 is typed in and only capped.
            SetFieldAttribute(25, 29, Field.FieldAttribute.ReadOnly);
            SetReadOnlyFieldAttribute(new string[]
            {"30", "32", "35", "36", "42", "43", "44", "45", "64", "65"
            });
        }

        /// <summary>
        /// Each step reads only fields computed earlier in this method or typed in by the user.
        /// Field 33 is left to UpdateFromChilds.
        /// </summary>
        public override void Validate(PageField pf)
        {
            Document document = this;
            CheckBoxesOnlyOne(pf, new string[] { "6.1", "6.2" });

            // Fields 25 and 26 are column totals: 25 sums fields 21 and 23 from the left column,
            // and 26 sums fields 22 and 24 from the right column.
            document["25"] = document["21"] + document["23"];
            document["26"] = document["22"] + document["24"];

            // Fields 27 and 28 are always assigned opposite values. For 25 = 5000 and 26 = 3000,
            // 27 becomes 2000 and 28 becomes -2000.
            document["27"] = document["25"] - document["26"];
            document["28"] = document["26"] - document["25"];


            // Field 29 is capped at field 27 before field 30 uses it, and an info message is
            // shown.
            if (document["29"] > document["27"])
            {
                UpdateErrorMessage(WarningType.Info, "29", "Ograniczono kwotę.");
                document["29"] = document["27"];
            }

            document["30"] = document["27"] - document["29"];

            // Example: 31 = 19 and 30 = 1000 give 32 = 190.
            document["32"] = document["31"] * document["30"] * 0.01;

            document["35"] = document["32"] - document["33"] - document["34"];
            document["36"] = document["33"] + document["34"] - document["32"];

            // Field 40 is capped at field 39 in the same way as field 29.
            if (document["40"] > document["39"])
            {
                UpdateErrorMessage(WarningType.Info, "40", "Ograniczono kwotę.");
                document["40"] = document["39"];
            }

            document["42"] = document["39"] - document["40"] - document["41"];
            document["43"] = document["40"] + document["41"] - document["39"];

            // Fields 44 and 45 are each other's negation. GetTax returns field 44.
            document["44"] = document["35"] + document["37"] + document["38"] + document["42"] - document["36"] - document["43"];
            document["45"] = document["36"] + document["43"] - document["35"] - document["37"] - document["38"] - document["42"];

            // Field 60 is derived from field 35 alone. It is read-only, so any typed value is
            // overwritten here.
            document["60"] = CalcOPPValue(document["35"]);

            SetFieldChildCount(DocType.NIP_3_Document, "64");
            SetFieldChildCount(DocType.PIT_ZG_Document, "65");

            // The base class runs last, so it sees the recomputed values.
            base.Validate(pf);
        }

        public override string GetUSAccount()
        {
            // The cast succeeds only because DocumentNew created field 5 with AddUSField. Any
            // other field type would throw InvalidCastException.
            PageUSField p = (PageUSField)GetField("5");
            return p.GetAccountNumber();
        }

        public override string GetUSName()
        {
            return GetField("5").Value.ToString();
        }

        public override string GetTax()
        {
            return GetField("44").Value.ToString();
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

        /// <summary>
        /// This unboxing cast throws if field 6.2 holds anything other than a bool.
        /// </summary>
        public override bool IsKorekta()
        {
            return (Boolean)GetField("6.2").Value;
        }
    }
}
