/*
 * Draws a grid field's value one character per box, on screen and in PDF, stepping each glyph
 * right by the scaled character offset from PageField. Both constructors set the type to Integer,
 * so SetValue stores input through Convert.ToInt32 and ValueFormat prints plain digits.
 */
using System.Drawing;
using System.Windows.Forms;
using XFont = PdfSharp.Drawing.XFont;

namespace Pity
{
    /// <summary>
    /// Summary description for PageGridField.
    /// </summary>
    public abstract class PageGridField : PageTextField
    {
        public PageGridField(string regex) : base(regex)
        {
            // Set after the base constructor has run, so Integer replaces whatever type the base
            // chose.
            m_type = FieldType.Integer;
        }
        public PageGridField(Document doc, RectangleF r, Page p, string regex) :
            base(doc, r, p, regex)
        {
            m_type = FieldType.Integer;
        }

        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);

            float fontSize = GetXFontSize(scale);
            XFont xfont = new XFont("Arial", fontSize,
                                        PdfSharp.Drawing.XFontStyleEx.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;
            float charOffset = GetCharOffset(scale);
            string text = ValueFormat();
            // At scale 1 the offset is 29.407, so the third glyph (i=2) starts at left + 3 +
            // 58.814.
            for (int i = 0; i < text.Length; i++)
            {
                // The 3 and 10 nudge the glyphs inside the PDF boxes.
                g.DrawString(text[i].ToString(), xfont, brush, 3 + rect.Left + i * charOffset, rect.Top + 10);
            }
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);

            float fontSize = GetFontSize(scale);
            float charOffset = GetCharOffset(scale);
            string text = ValueFormat();
            Font font = new Font("Arial", fontSize, GraphicsUnit.Pixel);
            for (int i = 0; i < text.Length; i++)
            {
                // The offset is cut to an int here but not in the PDF path; at scale 2, 14.70
                // becomes 14, so glyph 4 lands at 56 instead of 58.8.
                g.DrawString(text[i].ToString(), font, Brushes.Black, rect.Left + i * (int)charOffset, rect.Top );
            }
            font.Dispose();
        }

    }
}
