/*
 * Defines the PIT-39 statement form. DocumentNew places numbered fields at pixel rectangles over
 * two page images, numbering most of them with one running counter, so the literal numbers used by
 * Validate, UpdateFromChilds and the getters all depend on that order. Validate recomputes the
 * derived fields in dependency order after an edit. UpdateFromChilds brings the totals of PIT-ZG
 * child documents into fields 21 and 29. The getters expose fields by number, such as the tax
 * office, the tax due and the correction flag, to the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel; // localisation
using System.Linq;
using System.Windows.Forms;

namespace Pity
{
    public class PIT_39_Document : Document
    {
        public PIT_39_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
        {
            // The PDF here and the two PNG page images set below are given as relative paths.
            m_pdfName = "Pdf\\pit-39-2008.pdf";
            m_docType = DocType.PIT_39_Document;
        }

        /// <summary>
        /// Field 21 is rebuilt from zero as the sum of field 34 over the PIT-ZG children. The
        /// deduction in 29 is 28 × (child 34 sum) ÷ 24, capped at the child 35 sum. For example,
        /// with 28=1900, sum=500, 24=10000 and czesc=80, 29 = min(95, 80) = 80.
        /// </summary>
        public override void UpdateFromChilds()
        {
            base.UpdateFromChilds();

            // 34 - suma, 21 suma pit zg
            // 35 - suma przychodow
            // 24 = 21-22+23
            // 29 = 28 * 34 / 24; min suma(29) 35

            GetField("21").SetAddedValue(0);
            double czesc = 0;
            double suma = 0;

            // With no PIT-ZG children, suma and czesc stay 0, so deduction is 0 and 29 ends as
            // min(0, 0) = 0.
            List<Document> zgDocuments = Document.GetChildDocuments(this, DocType.PIT_ZG_Document);

            foreach (Document doc in zgDocuments)
            {
                PageField mField = GetField("21");
                mField.SetAddedValue(mField.GetAddedValue() + doc["34"]);
                suma += doc["34"];
                czesc += doc["35"];
            }

            // 24 is derived here with the same formula as in Validate, because 21 has just changed
            // and the deduction divides by 24.
            this["24"] = this["21"] - this["22"] + this["23"];

            double deduction = 0;

            // A zero or negative base leaves deduction at 0, which avoids a division by zero.
            if (this["24"] > 0)
                deduction = this["28"] * suma / this["24"];

            // Validate derives 30 as 28 − 29, so the value written here feeds the tax in 30 on the
            // next validation.
            this["29"] = Math.Min(deduction, czesc);
        }

        public override void DocumentNew()
        {
            Page page;
            PageField field;

            // pageIndex numbers the pages 0 and 1 in the order they are created and added to
            // m_pages.
            int pageIndex = 0;
            float x0 = 715;
            float x1 = 911;
            float x2, x3, x4, x5;
            float columnSpacing = 140;

            float width = 150;
            float rowHeight = 46.6F;
            int fieldNumber = 45;
            float y0 = 534;

            // PAGE --------------------------------------------
            page = new Page(this, pageIndex++);
            // Tags such as Podatnik.Nip and Tax.Year mark fields that are filled from other data,
            // the way the registry window fills tagged taxpayer fields.
            field = page.AddNipField("1", new Rectangle(106, 94, 321, 26));
            field.Tag = "Podatnik.Nip";
            field = page.AddYearField("4", new Rectangle(561, 230, 119, 26));
            field.Tag = "Tax.Year";

            // Field 5 must stay a US field, because GetUSAccount casts it to PageUSField.
            field = page.AddUSField("5", new Rectangle(102, 512, 994, 26));
            field = page.AddCheckedField("6.1", new Rectangle(376, 561, 15, 15));
            field.SetValue(true);
            field = page.AddCheckedField("6.2", new Rectangle(664, 561, 15, 15));
            
            // The personal data block starts at number 7. The name getters pass 7, and
            // GetPodatnikPesel reads field 10 from this block.
            AddPodatnikData(page, "Podatnik", 7, 106, 648, rowHeight);

            // PAGE 21 - 25
            fieldNumber = 21;
            // The counter restarts at 21 here, so this row of five fields becomes 21 to 25, about
            // 164 px apart.
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(295, 1066, width, 26));
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(459, 1066, width, 26));
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(623, 1066, width, 26));
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(788, 1066, width, 26));
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(952, 1066, width - 5, 26));

            // PAGE 26 - 30
            y0 = 1161;
            x0 = 884;
            width = 215;
            // Fields 26 to 30 stack down one column, rowHeight apart, and 27 and 30 use the short
            // currency field.
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 27
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 28
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 29
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 30
            // Field 30 lands at y = 1161 + 4 × 46.6 = 1347.4, the fifth row of the column.
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));

            page.ImageName = "Png\\pit-39-2008_1.png";
            m_pages.Add(page);
            // PAGE -----------------------------------
            page = new Page(this, pageIndex++);

            // page 31, 32, 33
            y0 = 138;
            x0 = 874;
            width = 215;
            // The counter carries over from page 1, so the first field on page 2 is 31. Fields 31
            // to 38 stack from y 138 down to 138 + 7 × 46.6 = 464.2.
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 32
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 33
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 34
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 35
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 36
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 37
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            y0 += rowHeight; // 38
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));

            x0 = 262;
            // Six columns 140 px apart, at x = 262, 402, 542, 682, 822 and 962, take fields 39 to
            // 44 in the row at y 627 and fields 45 to 50 in the row at y 696.
            x1 = x0 + columnSpacing;
            x2 = x1 + columnSpacing;
            x3 = x2 + columnSpacing;
            x4 = x3 + columnSpacing;
            x5 = x4 + columnSpacing;
            width = 115;
            y0 = 627;
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x1, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x2, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x3, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x4, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x5, y0, width, 26));
            y0 = 696;
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x1, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x2, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x3, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x4, y0, width, 26));
            field = page.AddShortCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(x5, y0, width, 26));

            y0 = 793;
            x0 = 100;
            // Field 51 is built from the OPP settings. The returned field is kept in opp so that
            // the KRS field created next can be linked to it.
            PageField opp = page.AddOppField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, 980, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            
            y0 = 841;
            // Field 52 is the KRS field that SetKrsRegex and the link below refer to.
            field = page.AddTextField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, 370, 26));
            
            Document.SetKrsRegex(field);

            // The KRS field is read-only unless the OPP settings mark it Editable.
            if (!OppSettings.GetOppAttribute().HasFlag(PageOppField.OppAttribute.Editable))
                field.Attribute = Field.FieldAttribute.ReadOnly;

            // The KRS field is linked only when the factory actually returned a PageOppField.
            if (opp.GetType() == typeof(PageOppField))
            {
                PageOppField oppField = (PageOppField)opp;
                oppField.SetKrsField(field);
            }

            // Field 53 is read-only because Validate writes it from field 30 through CalcOPPValue.
            field = page.AddCurrencyField(String.Format("{0}", fieldNumber++), new RectangleF(902, y0, 192, 26));
            field.Attribute = Field.FieldAttribute.ReadOnly;

            // ------------------------ Nazwa organizacji pożytku publicznego, na którą przekazano 1% podatku
            y0 = 953;
            field = page.AddTextField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, 980, 68));

            // ------------------------ Adres organizacji pożytku publicznego, na którą przekazano 1% podatku
            y0 = 1045;
            // Fields 55 and 56 follow: an OPP field built from the target detail settings, then a
            // check box.
            field = page.AddOppField(String.Format("{0}", fieldNumber++), new RectangleF(x0, y0, 830, 26), OppSettings.GetOppTargetDetailAttribute(), OppSettings.GetOppTargetDetail(), "", "");
            field = page.AddCheckedField(String.Format("{0}", fieldNumber++), new Rectangle(1010, 1055, 15, 15));

            y0 = 1070;
            // These are fields 57 and 58. Validate fills them with child counts, so their numbers
            // must not shift.
            field = page.AddNumberField(String.Format("{0}", fieldNumber++), new RectangleF(96, 1140, width, 26));
            field = page.AddNumberField(String.Format("{0}", fieldNumber++), new RectangleF(598, 1140, width, 26));

            page.ImageName = "Png\\pit-39-2008_2.png";
            m_pages.Add(page);

            // Every listed name is overwritten by Validate from the formula beside it, so anything
            // typed there would be lost. Field 53 is made read-only where it is created.
            string[] readOnlyNames =
                {
                    "24", // 24=21-22+23
                    "25", // 25=22-21
                    "27", // 27=24-26
                    "28", // 28=27*19%
                    "30", // 30=28-29
                    "35", // 35=32-33-34
                    "36", // 36=33+34-32
                    "37", // 37=30+31+35-36  
                    "38", // 38=36-30-31-35  
                };

            // This runs once both pages exist, so every listed name is already a field.
            SetReadOnlyFieldAttribute(readOnlyNames);
        }

        public override void Validate(PageField pf)
        {
            // Each formula reads only fields set earlier in this method or entered by the user, so
            // the order matters. For example, 21 = 50000 with 22, 23, 26 and 29 at 0 gives 24 =
            // 50000, 25 = −50000, 27 = 50000, 28 = 9500 and 30 = 9500. With 31 to 34 at 0, this
            // gives 37 = 9500 and 38 = −9500. As written, 36 is always −35 and 38 is always −37.
            Document doc = this;

            // Only one of 6.1 and 6.2 may be ticked. 6.2 means a correction (see IsKorekta), and
            // 6.1 is ticked by default.
            CheckBoxesOnlyOne(pf, "6.1", "6.2");
            // 24=21-22+23
            doc["24"] = doc["21"] - doc["22"] + doc["23"];
            // 25=22-21
            doc["25"] = doc["22"] - doc["21"];
            // 27=24-26
            doc["27"] = doc["24"] - doc["26"];
            // 28=27*19%
            doc["28"] = doc["27"] * 0.19;
            // 30=28-29
            doc["30"] = doc["28"] - doc["29"];

            // Field 33 is capped at field 32 before 35 and 36 are derived, so those two never use
            // the larger entry.
            if (doc["33"] > doc["32"])
            {
                // For example, 32 = 1000 and 33 = 1500 set 33 to 1000 and post an Info note on
                // that field.
                doc["33"] = doc["32"];
                UpdateErrorMessage(WarningType.Info, "33", "Ograniczono kwotę.");
            }
            // 35=32-33-34
            doc["35"] = doc["32"] - doc["33"] - doc["34"];
            // 36=33+34-32
            doc["36"] = doc["33"] + doc["34"] - doc["32"];
            // 37=30+31+35-36
            doc["37"] = doc["30"] + doc["31"] + doc["35"] - doc["36"];
            // 38=36-30-31-35
            doc["38"] = doc["36"] - doc["30"] - doc["31"] - doc["35"];

            // The value of 53 is derived from the tax in field 30, and 58 and 57 hold the counts
            // of PIT-ZG and NIP-3 children.
            doc["53"] = CalcOPPValue(doc["30"]);
            SetFieldChildCount(DocType.PIT_ZG_Document, "58");
            SetFieldChildCount(DocType.NIP_3_Document, "57");
        
            // The base validation runs last, after all derived fields are set.
            base.Validate(pf);
        }

        public override string GetUSAccount()
        {
            // The cast throws InvalidCastException if field 5 is not a PageUSField.
            PageUSField us = (PageUSField)GetField("5");
            return us.GetAccountNumber();
        }

        public override string GetUSName()
        {
            // Returns field 5's value as text, the same field GetUSAccount reads the account
            // number from.
            return GetField("5").Value.ToString();
        }

        public override string GetTax()
        {
            // The tax reported is field 37, which Validate derives as 30 + 31 + 35 − 36.
            return GetField("37").Value.ToString();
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

        public override bool IsKorekta()
        {
            // The cast to bool throws if field 6.2's value is not a boxed bool.
            return (bool)GetField("6.2").Value;
        }
    }
}
