/*
 * Defines a two-page form whose fields are mostly currency fields, tagged with consecutive
 * numbers, and recalculates the derived ones. DocumentNew builds each page by placing fields at
 * fixed rectangles over a background image, draws tags from the counter z, and finally marks every
 * calculated tag read-only. Validate runs after each edited field is stored, because
 * PageField.UpdateField calls it. It recomputes the read-only tags from the entered ones through
 * the document indexer. When a master document exists, it also locks or unlocks tags 11, 12, 15
 * and 16 depending on the master's type, then hands over to the base validation.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    public class PIT_Z_Document : Document
    {
        /// <summary>
        /// Sets the PDF template used for this form and the document type; bPodatnik is passed
        /// unchanged to the base constructor.
        /// </summary>
        public PIT_Z_Document (Documents docs, bool bPodatnik) :
               base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\pit-Z-2008.pdf";
            m_docType = DocType.PIT_Z_Document;
        }
        public override void DocumentNew()
        {
            // Post-increment gives the first page number 0 and the second page number 1.
            int pageNumber = 0;

            Page p = new Page(this, pageNumber++);

            // X positions in page-image coordinates: col1–col4 are four columns of 230-wide
            // fields, and col5 and col6 hold the narrower and wider fields on the right of page
            // two.
            float col1 = 106;
            float col2 = 356;
            float col3 = 607;
            float col4 = 856;
            float col5 = 905;
            float col6 = 708;
            float width = 230;
            float colW6 = 186;
            float colw66 = 385;
            float rowStep = 46.6f;
            int z = 7; // zaczyna sie od 7

            // Tags "1" and "2" are placed by hand; the taxpayer data takes tags from 3.
            p.AddNipField("1", new Rectangle(104, 93, 329, 26));
            p.AddYearField("2", new Rectangle(765, 278, 124, 26));

            // Danych Idnetyfikacyjnie Podatnika
            AddShortPodatnikData(p, 3, 106, 416, rowStep);
            // Grid tags start at 7 however many tags AddShortPodatnikData used.
            z = 7;
            // Rows on page one are four base steps apart (4 × 46.6 = 186.4), so they sit at y 743,
            // 929.4, 1115.8 and 1302.2.
            rowStep = (4.0f * 46.6f);

            // Row one takes tags 7–10 across col1–col4, row two 11–14 and row three 15–18.
            float y = 743.0f;

            // pola
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));

            y += rowStep;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26)); 
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));

            y += rowStep;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));

            y += rowStep;
            // The fourth row takes tags 19 and 20; tag 21 goes in col3 at a fixed y of 1253, above
            // the row; tag 22 goes in col4 and tag 23 in col3 at the row's y.
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, 1253, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));

            p.ImageName = @"Png\pit-Z-2008_1.png";
            m_pages.Add(p);
            p = new Page(this, pageNumber++);
            // Page two opens with tags 24–27 at y 277.
            y = 277.0f;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));

            // Tag 28 is a year field, so z is set to 29 by hand before the remaining currency
            // fields.
            p.AddYearField("28", new Rectangle(773, 415, 124, 26));
            z = 29;
            y = 418.0f;
            // Back to single steps: tag 29 sits in col5 at y 418, and tags 30–32 in col6 at y
            // 464.6, 511.2 and 557.8.
            rowStep = (1.0f * 46.6f);
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col5, y, colW6, 26));
            
            y += rowStep;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col6, y, colw66, 26));

            y += rowStep;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col6, y, colw66, 26));

            y += rowStep;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col6, y, colw66, 26));

            // Tags 33–36 fill the bottom row of page two.
            y = 743.0f;
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col1, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col2, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col3, y, width, 26));
            p.AddCurrencyField(string.Format("{0}", z++), new RectangleF(col4, y, width, 26));

            p.ImageName = @"Png\pit-Z-2008_2.png";
            m_pages.Add(p);
            // This list matches exactly the tags that Validate assigns, so users cannot type over
            // calculated values.
            SetReadOnlyFieldAttribute(new string[] { "9", "10",
                                                     "13","14",
                                                     "17", "18", "19","20","21","22","23","30","31","32","33","34","35", "36"
            });
        }


        /// <summary>
        /// Recomputes every derived tag from the current values; tags marked read-only in
        /// DocumentNew are only ever written here.
        /// </summary>
        public override void Validate(PageField pf)
        {
            Document doc = this;

            // Each pair holds the difference both ways; for example, with 7 = 100 and 8 = 40, tag
            // 9 receives 60 and tag 10 receives 8 − 7.
            doc["9"] = doc["7"] - doc["8"];
            doc["10"] = doc["8"] - doc["7"];

            doc["13"] = doc["11"] - doc["12"];
            doc["14"] = doc["12"] - doc["11"];

            doc["17"] = doc["15"] - doc["16"];
            doc["18"] = doc["16"] - doc["15"];

            // Order matters: 21 copies 13, 22 uses 14 and 18, 32 uses 31, and 35 and 36 copy 32
            // and 30, all computed earlier in this method, so moving a step up would read a stale
            // value.
            doc["19"] = doc["7"];
            doc["20"] = doc["8"];
            doc["21"] = doc["13"];

            doc["23"] = doc["17"];
            doc["22"] = doc["14"] - doc["18"];

            doc["30"] = doc["27"] - doc["29"];
            doc["31"] = doc["29"] - doc["27"];

            doc["32"] = doc["26"] - doc["31"];

            doc["33"] = doc["24"];

            doc["34"] = doc["25"];

            doc["35"] = doc["32"];
            doc["36"] = doc["30"];

            // Tags 11, 12, 15 and 16 become read-only when the master is a PIT_36L document and
            // are set back to Normal for any other master; without a master their attributes are
            // left as they are.
            if (m_masterDocument != null)
            {
                string[] af = new string[] { "11", "12", "15", "16" };
                switch (m_masterDocument.DocType)
                {
                    case DocType.PIT_36L_Document:
                        SetFieldAttribute(af, Field.FieldAttribute.ReadOnly);
                        break;
                    default:
                        SetFieldAttribute(af, Field.FieldAttribute.Normal);
                        break;
                }
            }
            // Runs after the calculated tags are set, so the base validation sees the updated
            // values.
            base.Validate(pf);
        }
    }
}
