using System;
using System.Drawing;

namespace Pity
{
	/// <summary>
	/// Zał. PIT/M for PIT-36. The master only counts it; the PIT/M adapter reads the NIP 1, the
	/// identity 3..6, boxes 7..28, the choice 29.1 / 29.2 and boxes 30, 31 by these names.
	/// </summary>
	public class PIT_M_Document : Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_M_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-M-2008.pdf";
			m_docType = DocType.PIT_M_Document;
		}

		/// <summary>
		/// One blank page: the identity block, the child's surname 7, first name 8 and birth date
		/// 9, the amounts 10..28, the two ticks of 29 and the amounts 30, 31.
		/// </summary>
		public override void DocumentNew()
		{
			const float ySpace = 46.6F;

			Page p = new Page(this, 0);
			p.AddNipField("1", new Rectangle(106, 93, 330, 26));
			AddShortPodatnikData(p, 3, 106, 186, ySpace);

			p.AddTextField("7", new RectangleF(106, 326, 480, 26));
			p.AddTextField("8", new RectangleF(606, 326, 480, 26));
			p.AddDateField("9", new RectangleF(106, 372.6F, 250, 26));
			float y = AddCurrencyRows(p, 10, 28, 465.8F);

			p.AddCheckedField("29.1", new Rectangle(106, (int)(y + ySpace), 15, 15));
			p.AddCheckedField("29.2", new Rectangle(606, (int)(y + ySpace), 15, 15));
			AddCurrencyRows(p, 30, 31, y + ySpace * 2);
			p.ImageName = "Png\\pit-M-2008_1.png";
			m_pages.Add(p);
		}
	}
}
