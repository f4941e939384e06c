/*
 * A text field for codes of the form two digits, dash, two digits, dash, one letter, as in
 * 00-00-A. The regex that checks this is passed to PageTextField, and a Polish message is set for
 * failed validation. Both drawing paths paint a white box, then draw each character of the
 * formatted value on its own at a fixed step from GetCharOffset, so characters fall into evenly
 * spaced cells. FieldXDraw renders through PdfSharp and FieldDraw through GDI+.
 */
using System;
using System.Drawing;
using PdfSharp.Drawing;

namespace Pity
{
    public class PagePkdField : PageTextField
    {
        public PagePkdField()
            : base("^[0-9][0-9]-[0-9][0-9]-[a-zA-Z]$")
        {
            m_type = Field.FieldType.String;
            m_strValidationErrorMessage = "Wpisz kod PKD np: 00-00-A";
        }

        public PagePkdField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "^[0-9][0-9]-[0-9][0-9]-[a-zA-Z]$")
        {
            m_type = Field.FieldType.String;
            m_strValidationErrorMessage = "Wpisz kod PKD np: 00-00-A";
        }

        protected override float GetCharOffset(float scale)
        {
            // The step shrinks as scale grows: at scale 2 it is 13.
            return 26f / scale;
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);
            float fontSize = GetXFontSize(scale);
            XFont font = new XFont("Arial", fontSize, XFontStyleEx.Regular, new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            XBrush brush = XBrushes.Black;
            g.DrawRectangle(XBrushes.White, new XRect(rect.X, rect.Y, rect.Width, rect.Height));
            float charOffset = GetCharOffset(scale);
            string text = ValueFormat();
            for (int i = 0; i < text.Length; i++)
            {
                // Each glyph is inset 3 units from the left and sits 10 units below the top, at
                // Left+3, Left+3+step and so on.
                g.DrawString(text[i].ToString(), font, brush, 3f + rect.Left + i * charOffset, rect.Top + 10f);
            }
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);
            float fontSize = GetFontSize(scale);
            float charOffset = GetCharOffset(scale);
            string text = ValueFormat();
            g.FillRectangle(Brushes.White, rect);
            Font font = new Font("Arial", fontSize, GraphicsUnit.Pixel);
            for (int i = 0; i < text.Length; i++)
            {
                // The step is truncated to whole pixels: at scale 3, 8.67 becomes 8, giving x
                // offsets 0, 8, 16.
                g.DrawString(text[i].ToString(), font, Brushes.Black, rect.Left + i * (int)charOffset, rect.Top);
            }
            font.Dispose();
        }
    }
}
