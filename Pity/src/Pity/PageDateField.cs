using System;
using PdfSharp.Drawing;
using System.Drawing;
using System.Windows.Forms;
using PdfSharp.Pdf;

namespace Pity
{
	/// <summary>
	/// Field to enter Date.
	/// </summary>
	public class PageDateField : PageTextField
	{
		#region Fields and properites

		///// <summary>
		///// Constructor
		///// </summary>
		public PageDateField() : base("^(0[1-9]|[12][0-9]|3[01])[-](0[1-9]|1[012])[-](19|20)[0-9][0-9]$")
		{
			// The pattern checks only ranges per part, so for example 31-02-2020 passes; the year
			// must start with 19 or 20.
			m_type = FieldType.Date;
			this.m_strValidationErrorMessage = "Wpisz datę dd-mm-rrrr";
		}

		#endregion

		#region Constructors

		///// <summary>
		///// Constructor
		///// </summary>
		///// <param name="doc">Document</param>
		///// <param name="r">Boundaries of the field</param>
		///// <param name="p">Page</param>
		public PageDateField(Document doc, RectangleF r, Page p)
			: base(doc, r, p, "^(0[1-9]|[12][0-9]|3[01])[-](0[1-9]|1[012])[-](19|20)[0-9][0-9]$")
		{
			m_type = FieldType.Date;
			this.m_strValidationErrorMessage = "Wpisz datę dd-mm-rrrr";
		}

		#endregion	

		#region Field methods

		///// <summary>
		///// Draws presentation of the field in X-based pages.
		///// </summary>
		protected override void FieldXDraw(XGraphics g, float scale)
		{
			RectangleF rect = ScaleRectF(scale);

			float fontSize = GetXFontSize(scale);
			XFont font = new XFont("Arial", fontSize, XFontStyleEx.Regular, new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            XBrush brush = XBrushes.Black;
			
			float charOffset = GetCharOffset(scale);
										
			string value = ValueFormat();
			// With dashes removed the value is exactly eight characters ddmmrrrr: the pattern
			// asks for two digits of day and month.
			value = value.Replace("-", "");

			// Date as dd-mm-rrrr
			for (int i = 0; i < 2; ++i)
				g.DrawString(value[i].ToString(), font, brush,
					3 + rect.Left + i * charOffset, rect.Top + 10);
			// Each group of the date is shifted right by a fixed gap (3, 8, 13 points) so the
			// digits land in the separate boxes of the printed form.
			for (int i = 2; i < 4; ++i)
				g.DrawString(value[i].ToString(), font, brush,
					8 + rect.Left + i * charOffset, rect.Top + 10);
			for (int i = 4; i < 8; ++i)
				g.DrawString(value[i].ToString(), font, brush,
					13 + rect.Left + i * charOffset, rect.Top + 10);

		}

		///// <summary>
		///// Draws Field content into given Graphics.
		///// </summary>
		///// <param name="g">Graphics</param>
		///// <param name="scale">Zoom of the page</param>
		protected override void FieldDraw(Graphics g, float scale)
		{
			RectangleF rect = ScaleRectF(scale);

			float fontSize = GetFontSize(scale);
			float charOffset = GetCharOffset(scale);

			string value = ValueFormat();
			value = value.Replace("-", "");

			// Date as dd-mm-rrrr
			System.Drawing.Font font = new System.Drawing.Font("Arial", fontSize, GraphicsUnit.Pixel);
			for (int i = 0; i < 2; ++i)
                g.DrawString(value[i].ToString(), font,
                    Brushes.Black, rect.Left + i * (int)charOffset, rect.Top);
			for (int i = 2; i < 4; ++i)
			{
				// The gap is divided by scale and truncated to whole pixels, so at large zoom it
				// becomes 0 and the month and year digits sit directly after the day.
				float gap = 14.45f / scale;
                g.DrawString(value[i].ToString(), font,
                    Brushes.Black, (int)gap + rect.Left + i * (int)charOffset, rect.Top);
            }
			for (int i = 4; i < 8; ++i)
			{
				float gap = 28.9f / scale;
                g.DrawString(value[i].ToString(), font,
                      Brushes.Black, (int)gap + rect.Left + i * (int)charOffset, rect.Top);
            }
			font.Dispose();
		}

		#endregion
	}
}
