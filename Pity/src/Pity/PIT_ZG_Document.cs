/*
 * Models the PIT-ZG attachment as a single-page form of per-country income rows. Validate sums the
 * columns into 27–29. When a master document is set, Validate also decides which fields stay
 * editable based on the master's type, then has the master pull data from its children and
 * validate itself again. DisplayWarningMessages checks the country field, warns when no amounts
 * are entered at all, and requires column two of a row whenever column three is filled.
 */
using System;
using System.Drawing;

namespace Pity
{
	/// <summary>
	/// Zał. PIT-ZG docelowy załącznik dla PIT-36, PIT-36L, PIT-38, PIT-39
	/// </summary>
	public class PIT_ZG_Document: Document
	{
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_ZG_Document(Documents docs, bool bPodatnik): base(docs, bPodatnik)
		{
			// m_docType is what another document sees as DocType, the same property this class
			// switches on for its master.
			m_pdfName = "Pdf\\pit-ZG-2008.pdf";
			m_docType = DocType.PIT_ZG_Document;
		}

		public override void Validate(PageField pf)
		{
			// A local alias; the indexer reads and writes fields by their form numbers.
			Document doc = this;

			// Column sums over the six rows, taking every third field from 9, 10 and 11. Example:
			// 9 = 100, 12 = 200 and 15, 18, 21, 24 = 0 give 27 = 300.
			doc["27"] = doc["9"] + doc["12"] + doc["15"] + doc["18"] + doc["21"] + doc["24"];
			doc["28"] = doc["10"] + doc["13"] + doc["16"] + doc["19"] + doc["22"] + doc["25"];
			doc["29"] = doc["11"] + doc["14"] + doc["17"] + doc["20"] + doc["23"] + doc["26"];
			//если master определен
			if (m_masterDocument != null)
			{
				// Everything from 9 to 36 is locked first; the switch then reopens only the range
				// that matches the master's form. A master of any other type leaves the whole
				// range read-only.
				SetFieldAttribute(9,36, Field.FieldAttribute.ReadOnly);
				switch (m_masterDocument.DocType)
				{
					case DocType.PIT_36_Document:
						SetFieldAttribute(9,27, Field.FieldAttribute.Normal);
						break;

					case DocType.PIT_36L_Document:
						SetFieldAttribute(30,32, Field.FieldAttribute.Normal);
						break;

					case DocType.PIT_38_Document:
						SetFieldAttribute(32,34, Field.FieldAttribute.Normal);
						break;

					case DocType.PIT_39_Document:
						SetFieldAttribute(34,36, Field.FieldAttribute.Normal);
						break;

				}
				// The master first pulls values from its children and only then validates, so its
				// recalculation sees the totals computed above.
				m_masterDocument.UpdateFromChilds();
				m_masterDocument.Validate(null);
			}


			// Runs after the master update.
			base.Validate(pf);
		}

		/// <summary>
		/// Wyświetla na ekranie błędy, jakie wykryto w dokumencie kodem Validate()
		/// </summary>
		protected override void DisplayWarningMessages()
		{
			base.DisplayWarningMessages();
			
			// An empty Null-type message is set on field 9 before the check, so only the current
			// result decides what appears there.
			UpdateErrorMessage(WarningType.Null, "9", "");
			// Only an Info message: an attachment with nothing filled in 9–35 is flagged for
			// review, not rejected.
			if (IsAllEmpty(9, 35))
			{
				UpdateErrorMessage(WarningType.Info, "9", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-ZG");
			}



			PageField pageField = GetField("7");
			// Field 7 gets the same reset-then-check treatment; an empty field 7 is an error.
			UpdateErrorMessage(WarningType.Null, pageField.Name, "");
			if (pageField.IsEmpty())
			{
				UpdateErrorMessage(WarningType.Error, pageField.Name, "Podaj państwo uzyskania dochodu");
			}

			// Each income row follows one rule: when its third column (11, 14, 17, 20, 23, 26) is
			// filled, the second column (10, 13, 16, 19, 22, 25) must be filled too. The reset
			// targets the second column because that is where the error is posted.
			pageField = GetField("11");
			UpdateErrorMessage(WarningType.Null, "10", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("10");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}

			pageField = GetField("14");
			UpdateErrorMessage(WarningType.Null, "13", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("13");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}

			pageField = GetField("17");
			UpdateErrorMessage(WarningType.Null, "16", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("16");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}

			pageField = GetField("20");
			UpdateErrorMessage(WarningType.Null, "19", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("19");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}

			pageField = GetField("23");
			UpdateErrorMessage(WarningType.Null, "22", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("22");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}

			// The last row, checked the same way as the rows above.
			pageField = GetField("26");
			UpdateErrorMessage(WarningType.Null, "25", "");
			if (! pageField.IsEmpty())
			{
				pageField = GetField("25");
				if (pageField.IsEmpty())
				{
					UpdateErrorMessage(WarningType.Error, pageField.Name, "Należy wpisać kwotę dochodu");
				}
			}
		}


		/// <summary>
		/// Builds the single page. Fields 9–29 form seven rows of three columns, the last being the
		/// totals 27–29, and 30–35 follow as single wide fields: the PIT-36L, PIT-38 and PIT-39
		/// pairs. The currentFieldIndex counter assigns the names, so adding or
		/// removing a field shifts every later name.
		/// </summary>
		public override void DocumentNew()
		{
			int iPage = 0;
			const float income1X = 522;
			const float income2X = 718;
			const float income3X = 913;
			float fY;
			float fWidth = 180;
			float fWidth2 = 380;
			const float ySpace = 46.6F;

			// Naming starts at 9, so the first currency field is "9" and the 39 Add calls below
			// end at "35".
			const int minFieldIndex = 9;
			int currentFieldIndex = minFieldIndex;

			PageField pf;
//page 1
			Page currentPage = new Page(this, iPage++);
			// Fields 1 and 2 use literal names and do not affect the counter.
			pf = currentPage.AddNipField("1", new Rectangle(125,93,330,26));
			pf = currentPage.AddYearField("2", new Rectangle(672,230,120,26));

			// Called with starting index 3, the left position 106,415 and the shared row pitch.
			AddShortPodatnikData(currentPage, 3, 106,415, ySpace);
			pf = currentPage.AddCountryField("7", new Rectangle(106,557,780,26));


			fY = 789;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income1X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth,26));
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income3X,fY, fWidth,26));

			// The wide single fields start here; a double step in fY leaves one blank row between
			// the pairs.
			fY = 1161;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			fY += ySpace * 2;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			fY += ySpace * 2;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			fY += ySpace;
			pf = currentPage.AddCurrencyField(String.Format("{0}", currentFieldIndex++), new RectangleF(income2X,fY, fWidth2,26));
			currentPage.ImageName = "Png\\pit-ZG-2008_1.png";
			m_pages.Add(currentPage);


			// Totals 27–29 start read-only because Validate computes them.
			SetReadOnlyFieldAttribute(new string[] {"27", "28", "29"});

		}



	}

}
