/*
 * Lays out a two-page form: DocumentNew places numbered fields over a background image on the
 * first page and adds a second page with only an image. AddPodatnikData lays out one person's
 * fourteen identity and address fields in five rows, numbering them upward from startName, so the
 * taxpayer block takes 3 to 16 and the spouse block 17 to 30. EnableMalzonek then sets attributes
 * depending on whether this is the taxpayer's copy. Validate and DisplayWarningMessages add the
 * checkbox group check and the year range checks.
 */
using System;
using System.Drawing;


namespace Pity
{
	public class PIT_2K_Document : Document
	{

		public PIT_2K_Document(Documents docs, bool bPodatnik)
			: base(docs, bPodatnik)
		{
			m_pdfName = @"Pdf\pit-2k-2008.pdf";
			m_docType = DocType.PIT_2K_Document;
		}
		#region Dokumenty

		/// <summary>
		/// Overridden as empty, so no base behaviour runs here; fields 1 and 2 get their Nip tags
		/// directly in DocumentNew.
		/// </summary>
		protected override void SetNipTag()
		{
		}

		public override void Validate(PageField pf)
		{
			// Runs the group check on boxes 31.1 to 31.4 before the base validation.
			CheckBoxesOneOrMore(pf, "31.1", "31.2", "31.3", "31.4");
			base.Validate(pf);
		}

		protected void AddPodatnikData(Page p, string person, int startName, int x, int y, float cy)
		{
			PageField pf;
			// Row r sits at y + cy * r, truncated by the int cast; for y = 451 and cy = 46.6, row
			// 3 gives 590.8 and is placed at 590. Tags carry the person prefix, so one layout
			// serves both taxpayer and spouse.
			float baseY = y + (cy * 0);
			pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 490, 28), 81);
			pf.SetValue("");
			pf.Tag = person + ".Name";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 506, (int)baseY, 490, 28), 30);
			pf.SetValue("");
			pf.Tag = person + ".Surname";

			baseY = y + (cy * 1);

			pf = p.AddPeselField(startName++.ToString(), new Rectangle(x + 154, (int)baseY, 320, 28));
			pf.SetValue("");
			pf.Tag = person + ".Pesel";

			pf = p.AddDateField(startName++.ToString(), new Rectangle(x + 726, (int)baseY, 250, 28));
			pf.SetValue("");
			pf.Tag = person + ".BirdthDate";

			baseY = y + (cy * 2);

			pf = p.AddPolskaField(startName++.ToString(), new Rectangle(x, (int)baseY, 200, 28));
			pf.Tag = person + ".Country";

			pf = p.AddWojewodztwoField(startName++.ToString(), new Rectangle(x + 216, (int)baseY, 420, 28));
			pf.SetValue("");
			pf.Tag = person + ".Wojewodztwo";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 664, (int)baseY, 300, 28), 36);
			pf.SetValue("");
			pf.Tag = person + ".Powiat";

			baseY = y + (cy * 3);

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 250, 28), 36);
			pf.SetValue("");
			pf.Tag = person + ".Gmina";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 261, (int)baseY, 500, 28), 65);
			pf.SetValue("");
			pf.Tag = person + ".Street";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 779, (int)baseY, 90, 28), 9);
			pf.SetValue("");
			pf.Tag = person + ".NrDomu";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 892, (int)baseY, 90, 28), 10);
			pf.SetValue("");
			pf.Tag = person + ".NrLokalu";

			baseY = y + (cy * 4);

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 410, 28), 56);
			pf.SetValue("");
			pf.Tag = person + ".City";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 430, (int)baseY, 150, 28));
			// The pattern accepts only two digits, a hyphen and three digits: "00-950" passes,
			// "00950" fails.
			pf.SetRegexPattern(@"^[0-9][0-9]-[0-9][0-9][0-9]$");
			pf.ValidationErrorMessage = "Wpisz kod pocztowy";
			pf.SetValue("");
			pf.Tag = person + ".PostCode";

			pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 598, (int)baseY, 380, 28), 56);
			pf.SetValue("");
			pf.Tag = person + ".Poczta";
		}

		public override void DocumentNew()
		{
			int pageNumber = 0;
			PageField pf;
			float cy = 46.6f;
			Page p = new Page(this, pageNumber++);
			pf = p.AddNipField("1", new Rectangle(71, 81, 384, 26));
			pf.Tag = "Podatnik.Nip";
			
			pf = p.AddNipField("2", new Rectangle(489, 81, 384, 26));
			pf.Tag = "Malzonek.Nip";

			AddPodatnikData(p, "Podatnik", 3, 106, 451, cy);
			AddPodatnikData(p, "Malzonek", 17, 106, 730, cy);

			pf = p.AddCheckedField("31.1", new Rectangle(78, 1018, 15, 15));
			// 31.1 starts checked, so a new document already has one box of the group set.
			pf.SetValue(true);

			pf = p.AddCheckedField("31.2", new Rectangle(78, 1049, 15, 15));

			pf = p.AddCheckedField("31.3", new Rectangle(78, 1099, 15, 15));
			pf = p.AddCheckedField("31.4", new Rectangle(78, 1150, 15, 15));

			pf = p.AddCurrencyField("32", new Rectangle(492, 1246, 270, 26));
			pf = p.AddCurrencyField("33", new Rectangle(199, 1338, 270, 26));

			pf = p.AddYearField("34", new Rectangle(603, 1383, 124, 26));
			// 34 and 35 may stay empty; 36 gets no NotRequired flag.
			pf.Attribute |= Field.FieldAttribute.NotRequired;

			pf = p.AddYearField("35", new Rectangle(930, 1383, 124, 26));
			pf.Attribute |= Field.FieldAttribute.NotRequired;

			pf = p.AddYearField("36", new Rectangle(466, 1436, 124, 26));
			pf = p.AddCurrencyField("37", new Rectangle(762, 1436, 245, 26));
			p.ImageName = @"Png\pit-2k-2008_1.png";
			m_pages.Add(p);

			p = new Page(this, pageNumber++);
			p.ImageName = @"Png\pit-2k-2008_2.png";
			m_pages.Add(p);

			// Must run after fields 2 and 17 to 30 exist, since it changes their attributes.
			EnableMalzonek();
		}

		private void EnableMalzonek()
		{
			Field.FieldAttribute fieldAttribute;
			// For the taxpayer's own document the spouse NIP and the spouse fields 17 to 30 are
			// read-only.
			if (m_bPodatnik)
				fieldAttribute = Field.FieldAttribute.ReadOnly;
			else
				fieldAttribute = Field.FieldAttribute.Normal;

			SetFieldAttribute(new string[] { "2" }, fieldAttribute);
			SetFieldAttribute(17, 31, fieldAttribute);
		}

		protected override void DisplayWarningMessages()
		{
			base.DisplayWarningMessages();
			PageField pf = null;

			// Messages on 34 to 36 are cleared first so an error corrected since the last check
			// does not linger.
			ClearErrorMessage("34", "35", "36");

			pf = GetField("34");
			if (!pf.IsEmpty())
			{
				// Convert.ToInt32 needs a value convertible to int; 34 must be at least 1990.
				int val = Convert.ToInt32(pf.Value);
				if (val < 1990)
				{
					UpdateErrorMessage(WarningType.Error, pf.Name, "Rok nie może być mniejszy niż 1990");
				}
            }

			pf = GetField("35");
			if (!pf.IsEmpty())
			{
				int val = Convert.ToInt32(pf.Value);
				if (val < 2002)
				{
					UpdateErrorMessage(WarningType.Error, pf.Name, "Rok nie może być mniejszy niż 2002");
				}
			}

			pf = GetField("36");
			if (!pf.IsEmpty())
			{
				int val = Convert.ToInt32(pf.Value);
				// Both ends are inclusive: 2002 and 2006 pass, while 2001 and 2007 get the error.
				// Empty fields are skipped in all three checks.
				if (val < 2002 || val > 2006)
				{
					UpdateErrorMessage(WarningType.Error, pf.Name, "Rok musi się zawierać w przedziale 2002-2006");
				}
			}
		}
		#endregion
	}

}
