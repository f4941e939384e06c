using System;

namespace Pity
{
	/// <summary>
	/// Zał. PIT-28/A for PIT-28: its boxes 10..15 fill the master's first revenue row 21..26 and
	/// 16, 17 the boxes 35, 36; boxes 18..23 add into the master's 45..50.
	/// </summary>
	public class PIT_28A_Document : Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_28A_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-28a-2008.pdf";
			m_docType = DocType.PIT_28A_Document;
		}

		/// <summary>
		/// The master takes its values in UpdateFromChilds, so it is refreshed after each entry
		/// here, as PIT-ZG does.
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
		/// One blank page with the amounts 10..23.
		/// </summary>
		public override void DocumentNew()
		{
			Page p = new Page(this, 0);
			AddCurrencyRows(p, 10, 23, 140);
			p.ImageName = "Png\\pit-28a-2008_1.png";
			m_pages.Add(p);
		}
	}
}
