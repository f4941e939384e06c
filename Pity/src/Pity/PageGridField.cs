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
            m_type = FieldType.Integer;
        }
        public PageGridField(Document doc, RectangleF r, Page p, string regex) :
            base(doc, r, p, regex)
        {
            m_type = FieldType.Integer;
        }

        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF _r = m_rect;

            _r = ScaleRectF(scale);

            float fontSize = GetXFontSize(scale);
            XFont xfont = new XFont("Arial", fontSize,
                                        PdfSharp.Drawing.XFontStyleEx.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;
            float xoffset = GetCharOffset(scale);
            string sInput = ValueFormat();
            for (int i = 0; i < sInput.Length; i++)
            {
                // The 3 and 10 nudge the glyphs inside the PDF boxes.
                g.DrawString(sInput[i].ToString(), xfont, brush, 3 + _r.Left + i * xoffset, _r.Top + 10);
            }
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF _r = m_rect;

            _r = ScaleRectF(scale);

            float fontSize = GetFontSize(scale);
            float xoffset = GetCharOffset(scale);
            string sInput = ValueFormat();
            Font font = new Font("Arial", fontSize, GraphicsUnit.Pixel);
            for (int i = 0; i < sInput.Length; i++)
            {
                g.DrawString(sInput[i].ToString(), font, Brushes.Black, _r.Left + i * (int)xoffset, _r.Top );
            }
            font.Dispose();
        }

    }
}
