using System;

namespace Pity
{
	/// <summary>
	/// Zał. PIT-28/B for PIT-28: its boxes 92..97 fill the master's second revenue row 28..33;
	/// boxes 98..103 add into the master's 45..50.
	/// </summary>
	public class PIT_28B_Document : Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_28B_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-28b-2008.pdf";
			m_docType = DocType.PIT_28B_Document;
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
		/// One blank page with the amounts 92..103.
		/// </summary>
		public override void DocumentNew()
		{
			Page p = new Page(this, 0);
			AddCurrencyRows(p, 92, 103, 140);
			p.ImageName = "Png\\pit-28b-2008_1.png";
			m_pages.Add(p);
		}
	}
}
