using System;
using System.Drawing;

namespace Pity
{
	/// <summary>
	/// Zał. PIT/O: deductions from income and from tax, for PIT-28, PIT-36 and PIT-37. The masters
	/// only count it; the PIT/O adapter reads boxes 13..43, the donation rows D1, D2 and the
	/// child rows E1..E5 by the names made here.
	/// </summary>
	public class PIT_O_Document : Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_O_Document(Documents docs, bool bPodatnik) : base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-O-2008.pdf";
			m_docType = DocType.PIT_O_Document;
		}

		/// <summary>
		/// Two blank pages. Page 1: amounts 13..43, with the descriptions 25 and 39 each heading
		/// the two amounts after it. Page 2: per donation row "D{i}.1", "D{i}.4".."D{i}.9" texts
		/// and "D{i}.10", "D{i}.11" amounts; per child row "E{i}.1".."E{i}.3" texts, the date
		/// "E{i}.4", and the ticks "E{i}.5" / "E{i}.6" (whole year) with "E{i}.5.m" / "E{i}.6.m"
		/// (month m).
		/// </summary>
		public override void DocumentNew()
		{
			const float ySpace = 46.6F;
			int iPage = 0;

			Page p = new Page(this, iPage++);
			float y = AddCurrencyRows(p, 13, 24, 140);
			p.AddTextField("25", new RectangleF(106, y, 980, 26));
			y = AddCurrencyRows(p, 26, 38, y + ySpace);
			p.AddTextField("39", new RectangleF(106, y, 980, 26));
			AddCurrencyRows(p, 40, 43, y + ySpace);
			p.ImageName = "Png\\pit-O-2008_1.png";
			m_pages.Add(p);

			p = new Page(this, iPage++);
			y = 140;
			for (int i = 1; i <= 2; ++i)
			{
				string d = String.Format("D{0}.", i);
				p.AddTextField(d + "1", new RectangleF(106, y, 980, 26));
				for (int k = 4; k <= 9; ++k)
				{
					int col = (k - 4) % 3;
					if (col == 0)
						y += ySpace;
					p.AddTextField(d + k, new RectangleF(106 + col * 333, y, 313, 26));
				}
				y += ySpace;
				p.AddCurrencyField(d + "10", new RectangleF(106, y, 230, 26));
				p.AddCurrencyField(d + "11", new RectangleF(356, y, 230, 26));
				y += ySpace * 2;
			}
			for (int i = 1; i <= 5; ++i)
			{
				string e = String.Format("E{0}.", i);
				p.AddTextField(e + "1", new RectangleF(106, y, 230, 26));
				p.AddTextField(e + "2", new RectangleF(356, y, 230, 26));
				p.AddTextField(e + "3", new RectangleF(606, y, 230, 26));
				PageField pf = p.AddDateField(e + "4", new RectangleF(856, y, 230, 26));
				// The adapter takes either E.1 or E.2..E.4, so the date may stay empty.
				pf.Attribute = Field.FieldAttribute.NotRequired;
				for (int k = 5; k <= 6; ++k)
				{
					y += ySpace;
					p.AddCheckedField(e + k, new Rectangle(106, (int)y, 15, 15));
					for (int m = 1; m <= 12; ++m)
						p.AddCheckedField(String.Format("{0}{1}.{2}", e, k, m), new Rectangle(186 + m * 60, (int)y, 15, 15));
				}
				y += ySpace * 1.5F;
			}
			p.ImageName = "Png\\pit-O-2008_2.png";
			m_pages.Add(p);
		}
	}
}
