using System;
using System.Drawing;

namespace Pity
{
	/// <summary>
	/// Zał. PIT/B: the taxpayer's or the spouse's business income for PIT-36 and PIT-36L. The
	/// master adds boxes 53..56 into its business rows (PIT-36: the person's own rows), the PIT/B
	/// adapters read the rest by the same names.
	/// </summary>
	public class PIT_B_Document : Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_B_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-B-2008.pdf";
			m_docType = DocType.PIT_B_Document;
		}

		/// <summary>
		/// The master sums boxes 53..56 of its PIT/B attachments, so it is refreshed after each
		/// entry here, as PIT-ZG does.
		/// </summary>
		public override void Validate(PageField pf)
		{
			if (m_masterDocument != null)
			{
				m_masterDocument.UpdateFromChilds();
				m_masterDocument.Validate(null);
			}
			base.Validate(pf);
		}

		/// <summary>
		/// Two blank pages: the identity block 1, 3..7, the sole business 8..13, then the
		/// partnership sections 5.4 (14..19), 5.3 (20..30), 5.2 (31..40), 5.1 (42..52) and the
		/// totals 53..56.
		/// </summary>
		public override void DocumentNew()
		{
			const float ySpace = 46.6F;
			int iPage = 0;

			Page p = new Page(this, iPage++);
			p.AddNipField("1", new Rectangle(106, 93, 330, 26));
			p.AddNumberField("3", new Rectangle(856, 93, 124, 26));
			AddShortPodatnikData(p, 4, 106, 186, ySpace);

			p.AddTextField("8", new RectangleF(106, 326, 980, 26));
			p.AddTextField("9", new RectangleF(106, 372.6F, 480, 26));
			p.AddTextField("10", new RectangleF(606, 372.6F, 480, 26));
			AddCurrencyRows(p, 11, 13, 419.2F);

			// 5.4
			p.AddTextField("14", new RectangleF(106, 559, 980, 26));
			p.AddTextField("15", new RectangleF(106, 605.6F, 480, 26));
			p.AddTextField("16", new RectangleF(606, 605.6F, 480, 26));
			float y = AddCurrencyRows(p, 17, 19, 652.2F);

			y = AddSpolka(p, 20, 30, y + ySpace);
			AddSpolka(p, 31, 40, y + ySpace);
			p.ImageName = "Png\\pit-B-2008_1.png";
			m_pages.Add(p);

			p = new Page(this, iPage++);
			y = AddSpolka(p, 42, 52, 140);
			AddCurrencyRows(p, 53, 56, y + ySpace);
			p.ImageName = "Png\\pit-B-2008_2.png";
			m_pages.Add(p);
		}

		/// <summary>
		/// One partnership section: its name (first), the share (first + 1), two identifiers, the
		/// address (first + 4) and the amounts up to last; returns the y after it.
		/// </summary>
		private float AddSpolka(Page p, int first, int last, float y)
		{
			p.AddTextField(first.ToString(), new RectangleF(106, y, 980, 26));
			y += 46.6F;
			p.AddCurrencyField((first + 1).ToString(), new RectangleF(106, y, 230, 26));
			p.AddTextField((first + 2).ToString(), new RectangleF(356, y, 230, 26));
			p.AddTextField((first + 3).ToString(), new RectangleF(606, y, 230, 26));
			y += 46.6F;
			p.AddTextField((first + 4).ToString(), new RectangleF(106, y, 980, 26));
			return AddCurrencyRows(p, first + 5, last, y + 46.6F);
		}
	}
}
