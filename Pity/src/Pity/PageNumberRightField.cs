/*
 * Defines a right-aligned integer field that accepts one or two digits and starts at 0. The same
 * value string is drawn in two ways: once through PdfSharp for the PDF output, and once through
 * GDI+ on screen.
 */
using System.Xml.Serialization;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using PdfSharp;

namespace Pity
{
    public class PageNumberRightField : PageTextField
    {
        /// <summary>
        /// The pattern allows values from 0 to 99, and a leading zero such as "07" also matches.
        /// </summary>
        public PageNumberRightField(Document doc, RectangleF r, Page p) :
            base(doc, r, p, "^[0-9]{1,2}$")
        {
            m_type = FieldType.Integer;
            SetValue(0);
        }

        protected override void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);
            float size = GetXFontSize(scale);
            PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont(
                "Arial", size, PdfSharp.Drawing.XFontStyleEx.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;
            string s = ValueFormat();

            PdfSharp.Drawing.XStringFormat sf = new PdfSharp.Drawing.XStringFormat();
            sf.Alignment = PdfSharp.Drawing.XStringAlignment.Far;
            // The PDF text ends 3 units inside the right edge. The screen version below draws
            // flush against rect.Right.
            g.DrawString(s, font, brush, rect.Right - 3, rect.Top, sf);
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);
            float size = GetFontSize(scale);


            string s = ValueFormat();

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;

            // The GDI+ font is disposed after each draw, so a new one is created on every call.
            using (Font font = new Font("Arial", size, GraphicsUnit.Pixel))
                g.DrawString(s, font, Brushes.Black, rect.Right, rect.Top, sf);
        }
    }
}
