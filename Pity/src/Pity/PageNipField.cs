using System;
using PdfSharp.Drawing;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;

namespace Pity
{
	/// <summary>
	/// Field to enter NIP number with regex validation.
	/// </summary>
	public class PageNipField : PageTextField
	{
		#region Fields and properties

		///// <summary>
		///// Constructor.
		///// </summary>
		public PageNipField() : base("^[0-9]{3}-?[0-9]{3}-?[0-9]{2}-?[0-9]{2}$")
		{
			// The pattern accepts ten digits with optional dashes after the 3rd, 6th and 8th
			// digit.
			m_type = FieldType.Nip;
		}

		#endregion

		#region Constructors

		///// <summary>
		///// Constructor
		///// </summary>
		///// <param name="doc">Document</param>
		///// <param name="r">Boundaries of the field</param>
		///// <param name="p">Page</param>
		public PageNipField(Document doc, RectangleF r, Page p) : base(doc, r, p, 
			"^[0-9]{3}-?[0-9]{3}-?[0-9]{2}-?[0-9]{2}$")
		{
			m_type = FieldType.Nip;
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

			g.DrawRectangle(XBrushes.White, new XRect(rect.X, rect.Y, rect.Width, rect.Height));
				
			string value = ValueFormat();
			// The offsets shift the text up and left inside the box for the PDF output; the screen
			// drawing uses the box corner as is.
			g.DrawString(value, font, brush, rect.Left - 3, rect.Top + 11);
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

			string value = ValueFormat();

			g.FillRectangle(Brushes.White, rect);

			using (System.Drawing.Font font = new System.Drawing.Font("Arial", fontSize, GraphicsUnit.Pixel))
				g.DrawString(value, font, Brushes.Black, rect.Left, rect.Top);
		}

		/// <summary>
		/// Validates the new value of the field.
		/// </summary>
		/// <param name="input">New input value</param>
		protected override void Validate(string input)
		{
			// Check regex
			Match m = m_regex.Match(input);
			// The format check runs first so that CheckNip always receives ten digits once dashes
			// are removed.
			if (!m.Success)
				throw new Exception("Wpisz NIP");

			if (!CheckNip(input))
				throw new Exception("Wpisany numer NIP jest nieprawidłowy");
		}

		/// <summary>
		/// Weighted checksum: the first nine digits times 6,5,7,2,3,4,5,6,7, summed, mod 11 must
		/// equal the tenth digit. Example 1234563218: 6+10+21+8+15+24+15+6+7=112, 112 mod 11 = 2,
		/// not 8, so it fails. A remainder of 10 can never match a single digit, so such numbers
		/// always fail.
		/// </summary>
		private bool CheckNip(string nip)
		{
			nip = nip.Replace("-", "");
			int[] dig = new int[10];
			try
			{
				dig[0] = Convert.ToInt16(nip.Substring(0, 1));
				dig[1] = Convert.ToInt16(nip.Substring(1, 1));
				dig[2] = Convert.ToInt16(nip.Substring(2, 1));
				dig[3] = Convert.ToInt16(nip.Substring(3, 1));
				dig[4] = Convert.ToInt16(nip.Substring(4, 1));
				dig[5] = Convert.ToInt16(nip.Substring(5, 1));
				dig[6] = Convert.ToInt16(nip.Substring(6, 1));
				dig[7] = Convert.ToInt16(nip.Substring(7, 1));
				dig[8] = Convert.ToInt16(nip.Substring(8, 1));
				dig[9] = Convert.ToInt16(nip.Substring(9, 1));
			}
			catch
			{
				// Any parse failure, such as a string shorter than ten characters, counts as an
				// invalid NIP rather than an error.
				return false;
			}

			// Suma=B1*W1+B2*W2+B3*W3+B4*W4+B5*W5+B6*W6+B7*W7+B8*W8+B9*W9 
			// L=6*B1+5*B2+7*B3+2*B4+3*B5+4*B6+5*B7+6*B8+7*B9
			// C = Suma mod 11
			int sum = 6 * dig[0] + 5 * dig[1] + 7 * dig[2] + 2 * dig[3] +
				3 * dig[4] + 4 * dig[5] + 5 * dig[6] + 6 * dig[7] +
				7 * dig[8];

			if ((sum % 11) != dig[9])
				return false;
			return true;
		}

		#endregion
	}
}
