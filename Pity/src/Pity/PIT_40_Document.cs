/*
 * Describes the PIT-40 form as a Document. DocumentNew lays out three pages of input fields at
 * pixel rectangles over PNG page images and names most of them with consecutive numbers from the
 * iCell counter. Validate works from those same numeric names: it makes checkbox groups act like
 * radio buttons, recomputes the derived amounts in a fixed order and then calls the base
 * validation. The getters read the layout's fields back by name. The names that DocumentNew
 * produces are therefore a contract that Validate and the getters depend on. PagePolskaField is a
 * combo field whose only item is "Polska".
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace Pity
{
	public class PIT_40_Document : Document
	{
		public PIT_40_Document(Documents docs, bool bPodatnik)
			: base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-40-2008.pdf";
			m_docType = DocType.PIT_40_Document;
		}

		protected override void SetNipTag()
		{
		}

		public override void DocumentNew()
		{
			int iPage = 0;

			float x = 715.0f;
			float w = 240.0f;
			float h = 46.6f;
			int iCell = 45;
			int layoutIndex = 0;

			float y = 0.0f;

			// Four entries per table row, across ten rows (40 values), read by AddTable. A 0 means
			// the row has no field in that column. A value n places the field (n-1) rows below its
			// own row. For example, the leading 2,2 put fields 39 and 40 one row under 37 and 38.
			int[] iTableFieldsVisible = 
			{
				1,1,
				2,2,
				1,1,
				0,0,0,0,0,0,
				1,
				0,
				1,1,1,
				0,
				1,1,1,
				0,
				1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1
			};

			PageField f;
	
			Page p; 
			p = new Page(this, iPage++);
			f = p.AddNipField("1", new System.Drawing.Rectangle(78, 94, 383, 26 )); f.Tag = "Płatnik.Nip"; // 1
			f = p.AddYearField("4", new System.Drawing.Rectangle(541, 279, 118, 26)); f.Tag = "Tax.Year";
			f = p.AddUSField("5", new System.Drawing.Rectangle(102, 512, 994, 26));
			// 6.1 and 7.2 start out checked; Validate keeps at most one box checked in each pair.
			f = p.AddCheckedField("6.1", new System.Drawing.Rectangle(407, 560, 15, 15));f.SetValue(true);
			f = p.AddCheckedField("6.2", new System.Drawing.Rectangle(627, 560, 15, 15));
			f = p.AddCheckedField("7.1", new System.Drawing.Rectangle(189, 702, 15, 15));
			f = p.AddCheckedField("7.2", new System.Drawing.Rectangle(607, 702, 15, 15));f.SetValue(true);
			// Numbering restarts at 8 because the fields before this one have fixed names; the
			// counter then carries through the address blocks.
			iCell = 8; 
		    f = p.AddTextField(string.Format("{0}", iCell++), new RectangleF(103, 742, 980, 70)); // Przedmiot działalności 8
			y = 883.0f;
			// Uses names 9 to 18, so the NIP field that follows becomes 19.
			AddAddressSiedziby(ref iCell, y, p);
			f = p.AddNipField(string.Format("{0}", iCell++), new Rectangle(122, 1114, 321, 26)); f.Tag = "Podatnik.Nip"; // 19 nip
			f = p.AddTextField(string.Format("{0}", iCell++), new RectangleF(480, 1114f, 610, 26)); f.Tag = "Podatnik.Name";  // 20 imie pierwsze 
			f = p.AddTextField(string.Format("{0}", iCell++), new RectangleF(103, 1162, 335, 26)); f.Tag = "Podatnik.Surname"; // 21 nazwisko
			f = p.AddDateField(string.Format("{0}", iCell++), new RectangleF(470, 1162, 250, 26)); f.Tag = "Podatnik.BirdthDate"; // 22 data urodzenia
			f = p.AddPeselField(string.Format("{0}", iCell++), new RectangleF(762, 1162, 320, 26)); f.Tag = "Podatnik.Pesel"; // 23 pesel


			y = 1254.0f;
			// Uses names 24 to 33; 34 and 35 are then named explicitly.
			AddAddressZamieszkania(ref iCell, y, p);
			f = p.AddCheckedField("34", new Rectangle(382, 1446, 15, 15));
			f = p.AddCheckedField("35", new Rectangle(731, 1446, 15, 15));
			p.ImageName = "Png\\pit-40-2008_1.png";
			m_pages.Add(p);


			p = new Page(this, iPage++);
			f = p.AddCheckedField("36.1", new Rectangle(105, 142, 15, 15));//36 a
			f = p.AddCheckedField("36.2", new Rectangle(452, 142, 15, 15));//36 b
			f = p.AddCheckedField("36.3", new Rectangle(105, 176, 15, 15));//36 c
			f = p.AddCheckedField("36.4", new Rectangle(452, 176, 15, 15));//36 d
			f = p.AddCheckedField("36.5", new Rectangle(793, 176, 15, 15));//36 e

			iCell = 37;
			layoutIndex = 0;
			y = 464.0f;
			// Creates fields 37 to 67 and leaves iCell at 68 for the amounts below.
			AddTable(p, ref iCell, ref layoutIndex, y, h, iTableFieldsVisible);

			y = 976.0f;
			x = 847;
			w = 240f;
			// Each y += h moves down one printed row (46.6 px); w stays 240 from the declaration.
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); y += h; // 68
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); y += h; // 69
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); y += h; // 70
			f = p.AddTextField(string.Format("{0}", iCell++), new RectangleF(305, 1116, 530, 70)); // 71
			y = 1159.0f;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 72
			y = 1302.0f;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 73
			y += h;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 74
			y += h;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 75
			y += h;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 76

			p.ImageName = "Png\\pit-40-2008_2.png";
			m_pages.Add(p);

			// The third page starts a new y but keeps the iCell sequence, so its fields are 77 to
			// 84.
			p = new Page(this, iPage++);
			y = 139.0f;
			x = 855f;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 77
			y += h;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 78
			y += h;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 79
			f = p.AddTextField(string.Format("{0}", iCell++), new RectangleF(313, 280, 530, 70)); // 80

			y = 322.0f;
			f = p.AddCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 81
			y = 419.0f;
			f = p.AddShortCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 82
			y += h;
			f = p.AddShortCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 83
			y += h;
			f = p.AddShortCurrencyField(string.Format("{0}", iCell++), new RectangleF(x, y, w, 26f)); // 84



			p.ImageName = "Png\\pit-40-2008_3.png";
			m_pages.Add(p);

			// Makes the computed fields 64 to 67 read-only; 68 is typed in.
			SetFieldAttribute(64, 68, Field.FieldAttribute.ReadOnly);
			// Each of these is assigned in Validate, so typed values would be overwritten. 69 and
			// 78 are only capped there and stay editable.
			string[] cnames = {
				"73",
				"74",
				"76",
				"79",
				"82",
				"83",
				"84"
			};
			SetReadOnlyFieldAttribute(cnames);
		}

		/// <summary>
		/// Adds ten untagged address fields in three rows at y, y+46 and y+93, advancing kName by
		/// ten.
		/// </summary>
		static void AddAddressSiedziby(ref int kName, float y, Page p)
		{
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y, 200, 26)); // kraj
			p.AddWojewodztwoField(string.Format("{0}", kName++), new RectangleF(319, y, 400, 26)); // województwo
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(765, y, 300, 26)); // powiat
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y + 46, 250, 26)); // gmina
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(368, y + 46, 500, 26)); // ulica
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(882, y + 46, 100, 26)); // nr domu
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(994, y + 46, 100, 26)); // nr lokalu
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y + 93, 400, 26)); // miejscowość
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(534, y + 93, 155, 26)); // kod pocztowy
			p.AddTextField(string.Format("{0}", kName++), new RectangleF(703, y + 93, 395, 26)); // poczta
		}

		/// <summary>
		/// Same layout as AddAddressSiedziby, but each field is tagged so it can be filled from the
		/// taxpayer's data.
		/// </summary>
		static void AddAddressZamieszkania(ref int kName, float y, Page p)
		{
			PageField f;
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y, 200, 26)); f.Tag = "Podatnik.Country"; // kraj
			f = p.AddWojewodztwoField(string.Format("{0}", kName++), new RectangleF(319, y, 400, 26)); f.Tag = "Podatnik.Wojewodztwo"; // województwo
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(765, y, 300, 26)); f.Tag = "Podatnik.Powiat"; // powiat
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y + 46, 250, 26)); f.Tag = "Podatnik.Gmina"; // gmina
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(368, y + 46, 500, 26)); f.Tag = "Podatnik.Street"; // ulica
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(882, y + 46, 100, 26)); f.Tag = "Podatnik.NrDomu"; // nr domu
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(994, y + 46, 100, 26)); f.Tag = "Podatnik.NrLokalu";// nr lokalu
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(103, y + 93, 400, 26)); f.Tag = "Podatnik.City";// miejscowość
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(534, y + 93, 155, 26)); f.Tag = "Podatnik.PostCode";// kod pocztowy
			// Accepts only the two-digits, dash, three-digits form, for example "12-345".
			f.SetRegexPattern("^[0-9][0-9]-[0-9][0-9][0-9]$"); 
			f.ValidationErrorMessage = "Wpisz kod pocztowy";
			f = p.AddTextField(string.Format("{0}", kName++), new RectangleF(703, y + 93, 395, 26)); f.Tag = "Podatnik.Poczta";// poczta

		}

		/// <summary>
		/// Walks ten rows, reading four visibility entries per row from bVisible starting at cell,
		/// so bVisible needs at least cell+40 entries. Visible cells get the next kName, in columns
		/// at x 375, 557, 737 and 919. The third column is read-only and the fourth uses short
		/// currency fields.
		/// </summary>
		static void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
		{
			PageField f;
			for (int i = 0; i < 10; ++i)
			{
				string s = "";
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					// With y=464 and cy=46.6, a value of 2 in row 0 gives 464 + 0 + 46.6 = 510.6,
					// truncated to 510.
					float Y = y + ((float)(cy * i)) + cy * (bVisible[cell - 1] - 1);
					f = p.AddCurrencyField(s, new Rectangle(375, (int)Y, 172, 26));
				}

				if (bVisible[cell++] > 0)
				{

					s = string.Format("{0}", kName++);
					float Y = y + ((float)(cy * i)) + cy * (bVisible[cell - 1] - 1);
					f = p.AddCurrencyField(s, new Rectangle(557, (int)Y, 172, 26));
				}

				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					float Y = y + ((float)(cy * i)) + cy * (bVisible[cell - 1] - 1);

					f = p.AddCurrencyField(s, new Rectangle(737, (int)Y, 172, 26));
					f.Attribute = Field.FieldAttribute.ReadOnly;
				}

				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					float Y = y + ((float)(cy * i)) + cy * (bVisible[cell - 1] - 1);
					f = p.AddShortCurrencyField(s, new Rectangle(919, (int)Y, 172, 26));
				}
			}
		}

		public override void Validate(PageField pf)
		{
			Document doc = this;
			if (pf != null)
			{
				// Turning one box on clears both, then restores the clicked value. Turning one off
				// just writes false back.
				if (pf.Name == "6.1" || pf.Name == "6.2")
				{
					object val = pf.Value;
					if ((bool)val)
					{
						GetField("6.1").SetValue(false);
						GetField("6.2").SetValue(false);
					}
					pf.SetValue(val);
				}

				if (pf.Name == "7.1" || pf.Name == "7.2")
				{
					object val = pf.Value;
					if ((bool)val)
					{
						GetField("7.1").SetValue(false);
						GetField("7.2").SetValue(false);
					}
					pf.SetValue(val);
				}

				// The same exclusive-choice handling for the five 36.x boxes.
				if (pf.Name == "36.1" || pf.Name == "36.2" || pf.Name == "36.3" || pf.Name == "36.4" || pf.Name == "36.5")
				{
					object val = pf.Value;
					if ((bool)val)
					{
						GetField("36.1").SetValue(false);
						GetField("36.2").SetValue(false);
						GetField("36.3").SetValue(false);
						GetField("36.4").SetValue(false);
						GetField("36.5").SetValue(false);
					}
					pf.SetValue(val);
				}
			}	
			// Derived table cells: the third column is income minus costs, or a copy of income
			// where the row has no cost field.
			doc["39"] = doc["37"] - doc["38"];
			doc["44"] = doc["43"];
			doc["47"] = doc["46"];
			doc["50"] = doc["49"];
			doc["54"] = doc["52"] - doc["53"];
			doc["58"] = doc["56"] - doc["57"];
			doc["62"] = doc["60"] - doc["61"];
			doc["66"] = doc["64"] - doc["65"];
			// 64 and 65 total the first and second table columns; 66 and 67 total the third and
			// fourth.
			doc["64"] = doc["37"] + doc["41"] + doc["43"]
				+ doc["46"] + doc["49"] + doc["52"]
				+ doc["56"] + doc["60"];
			doc["65"] = doc["38"] + doc["42"] + doc["53"]
				+ doc["57"] + doc["61"];
			doc["66"] = doc["39"] + doc["44"] + doc["47"] + doc["50"]
					+ doc["54"] + doc["58"] + doc["62"];
			doc["67"] = doc["40"] + doc["45"] + doc["48"] + doc["51"]
					+ doc["55"] + doc["59"] + doc["63"];
			// When the deductions 68, 70 and 72 together exceed 66, CheckSum receives those field
			// names.
			double sum = doc["68"] + doc["70"] + doc["72"];
			string[] names = new string[3] { "68", "70", "72" };

			if (sum > doc["66"])
			{
				doc.CheckSum(sum, doc["66"], names);
			}
			// Caps 69 at 68; for example, 68=1000 and 69=1500 leave 69 at 1000, with an info
			// message.
			if (doc["69"] > doc["68"])
			{
				doc["69"] = doc["68"];
				doc.UpdateErrorMessage(Document.WarningType.Info, "69", "Ograniczono kwotę.");
			}
			// The tax base is 66 minus the three deductions; 74 is the tax from Document.CalcTax
			// on that base.
			doc["73"] = doc["66"] - doc["68"] - doc["70"] - doc["72"];
			doc["74"] = Document.CalcTax(doc["73"]);
			doc["76"] = doc["74"] + doc["75"];
			if (doc["78"] > doc["77"])
			{
				doc["78"] = doc["77"];
				doc.UpdateErrorMessage(Document.WarningType.Info, "78", "Ograniczono kwotę.");
			}

			// 79 takes the smaller of 77 and 76, with a message only when capped. For example,
			// 77=500 and 76=300 give 79=300.
			if (doc["77"] > doc["76"])
			{
				doc["79"] = doc["76"];
				doc.UpdateErrorMessage(Document.WarningType.Info, "79", "Ograniczono kwotę.");
			}
			else
			{
				doc["79"] = doc["77"];
			}

			sum = doc["79"] + doc["81"];
			names = new string[2] { "79", "81" };

			if (sum > doc["76"])
			{
				doc.CheckSum(sum, doc["76"], names);
			}
			// 83 and 84 are opposite differences of 82 and 67; the negative one is stored as 0.
			doc["82"] = doc["76"] - doc["79"] - doc["81"];
			doc["83"] = doc["82"] - doc["67"];
			doc["84"] = doc["67"] - doc["82"];

			// Runs after every derived value is written, so the base validation sees the
			// recomputed amounts.
			base.Validate(pf);
		}

		public override string GetUSAccount()
		{
			// Field 5 was created by AddUSField, which is why this cast holds; changing that
			// field's type would break it.
			PageUSField pu = (PageUSField)GetField("5");

			return pu.GetAccountNumber();
		}

		public override string GetUSName()
		{
			return GetField("5").Value.ToString();
		}

		public override string GetTax()
		{
			// Returns field 83, the difference of 82 minus 67.
			return GetField("83").Value.ToString();
		}

		public override string GetPodatnikNip()
		{
			return GetField("19").Value.ToString();
		}

		public override string GetPodatnikYear()
		{
			return GetField("4").Value.ToString();
		}

		public override string GetPodatnikLongName()
		{
			// Joins name, surname, postcode, city, street and house/flat, as in "Name Surname
			// 12-345 City Street 5/2", using the residence fields 28 to 32.
			string s;
			s = GetField("20").Value.ToString(); s += " ";
			s += GetField("21").Value.ToString(); s += " ";
			s += GetField("32").Value.ToString(); s += " ";
			s += GetField("31").Value.ToString(); s += " ";
			s += GetField("28").Value.ToString(); s += " ";
			s += GetField("29").Value.ToString(); s += "/";
			s += GetField("30").Value.ToString();
			return s;
		}

		public override string GetPodatnikShortName()
		{
			string s;
			// Surname first, then name.
			s = GetField("21").Value.ToString(); s += " ";
			s += GetField("20").Value.ToString();
			return s;
		}

		public override string GetPodatnikPesel()
		{
			return GetField("23").Value.ToString();
		}
	}

	public class PagePolskaField : PageComboField
	{
		public PagePolskaField(Document doc, RectangleF r, Page p)
		{
			// An empty pattern matches every string, so any combo value passes the regex.
			m_regex = new System.Text.RegularExpressions.Regex("");
			Init(doc, r, p);
			m_type = Field.FieldType.Combo;
			SetValue("");
		}

		protected override void Init(Document doc, RectangleF r, Page p)
		{
			// "Polska" is added before base.Init runs, so it is the combo's only item; the
			// constructor then starts it with an empty value.
			m_combo.Items.Add("Polska");
			base.Init(doc, r, p);
		}
	}
}
