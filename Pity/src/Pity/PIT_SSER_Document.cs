/*
 * Models the PIT-SSER attachment as a four-page form: the constructor picks the PDF and document
 * type, and DocumentNew places each field at fixed pixel rectangles over a background PNG for its
 * page. Fields are named by their form numbers as strings, and Validate reads and writes them by
 * those names through the indexer, so every name used there must match one created in DocumentNew.
 * Validate fills the identity line from the master document, recomputes the derived amounts in
 * dependency order and then hands over to the base class. DisplayWarningMessages runs the base
 * checks and then adds required-field and all-or-nothing group errors.
 */
using System;
using System.Drawing;


namespace Pity
{
	/// <summary>
	/// Zał. PIT-SSER 
	/// </summary>
	public class PIT_SSER_Document: Document
	{
		

		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
		public PIT_SSER_Document(Documents docs, bool bPodatnik): base(docs, bPodatnik)
		{
			// A relative path, resolved against whatever the base class uses as its working
			// location.
			m_pdfName = "Pdf\\pit-SSER-2008.pdf";
			m_docType = DocType.PIT_SSER_Document;
		}

		/// <summary>
		/// Recomputes every derived field from the entered ones; pf is the field that triggered the
		/// pass and is passed on to the checkbox rule and to the base class.
		/// </summary>
		public override void Validate(PageField pf)
		{
			string prefix;
			string lastName;
			string firstName;
			string birthDate;

			// Without a master document, field 6 is not touched and keeps its previous text.
			if (m_masterDocument!= null)
			{
				prefix = "Podatnik";

				// The spouse copy of the attachment reads the "Malzonek" tags of the master
				// instead of the "Podatnik" ones.
				if (! Podatnik)
				{
					prefix = "Malzonek";
				}
				// The same three tags are read for either person; only the prefix differs.
				firstName = m_masterDocument.GetTagField(prefix + ".Surname").Value.ToString();
				lastName = m_masterDocument.GetTagField(prefix + ".Name").Value.ToString();
				birthDate = m_masterDocument.GetTagField(prefix + ".BirdthDate").Value.ToString();

				// Built as "surname first-name birthdate" with single spaces. For example, "Kowalski
				// Jan 1970-01-01".
				GetField("6").SetValue(String.Format("{0} {1} {2}"
					, lastName
					, firstName
					, birthDate
					));
			}

			CheckBoxesOnlyOne(pf, new string[]{"12.1", "12.2"});

	// 21
				this["21"] = this["13"] + this["15"] + this["18"];
	// 22
				this["22"] = this["14"] + this["16"] + this["19"];
	// 23
				this["23"] = this["17"] + this["20"];
	// 36
				this["36"] = this["24"] + this["27"] + this["30"] + this["33"];
	// 37
				this["37"] = this["25"] + this["28"] + this["31"] + this["34"];
	// 38
				this["38"] = this["26"] + this["29"] + this["32"] + this["35"];
	// 39
				if (this["36"] + this["37"] + this["38"] != 0)
				{
					// The guard above prevents a division by zero; when 36–38 are all zero, 39
					// keeps its earlier value. Example: 21+22+23 = 500 and 36+37+38 = 2000 give
					// 500 * 100 / 2000 = 25. Field 41 then applies the percentage in 40 to the
					// same total: 2000 * 25 / 100 = 500.
					this["39"] = (this["21"] + this["22"] + this["23"]) * 100 / (this["36"] + this["37"] + this["38"]);
				}
	// 41
				this["41"] = (this["36"] + this["37"] + this["38"]) * this["40"] / 100;

	// 45
				this["45"] = this["43"] - this["44"];
	// 47
				if (this["42"] > this["46"])
				{
					// 47 and 48 split the difference between 42 and 46, so at most one of them is
					// non-zero. Example: 42 = 300 and 46 = 200 give 47 = 100 and 48 = 0.
					this["47"] = this["42"] - this["46"];
				}
				else
				{
					this["47"] = 0;
				}
	// 48
				if (this["42"] < this["46"])
				{
					// Example: 42 = 200 and 46 = 300 give 48 = 100, while 47 was already set to 0
					// above.
					this["48"] = this["46"] - this["42"];
				}
				else
				{
					this["48"] = 0;
				}
	// 49
				if (this["42"] >= this["46"])
				{
					// 49 takes the smaller of 42 and 46; with 42 = 300 and 46 = 200 it becomes
					// 200.
					this["49"] = this["46"];
				}
				else
				{
					this["49"] = this["42"];
				}
	// 50
				if (this["42"] == 0)
				{
					// Field 50 is editable. It is forced to 0 when 42 is zero and copied from 43
					// when 47 is positive. In every other case the user's own entry stays and
					// feeds 51 = 43 − 50.
					this["50"] = 0;
				}
				else
					if (this["47"] > 0)
					{
						this["50"] = this["43"];
					}

	// 51
				this["51"] = this["43"] - this["50"];

	// 53
				if (this["51"] == 0)
				{
					// A zero 51 hides 55 and skips its recalculation, so 55 keeps whatever value
					// it held before.
					GetField("55").Visible = false;
				}
				else
				{
					GetField("55").Visible = true;

					// A percentage in 53 gives that share of 51; otherwise the amount in 54 is
					// taken.
					if (this["53"] > 0)
					{
						// A percentage in 53 takes priority over an amount in 54. Example: 53 = 10
						// and 51 = 1000 give 55 = 100.
						this["55"] = this["53"] * this["51"] / 100;
					}
					else if (this["54"] > 0 && this["54"] > this["51"])
					{
						// An amount in 54 larger than 51 is capped. Example: 54 = 1500 and 51 =
						// 1000 give 55 = 1000.
						this["55"] = this["51"];
					}
					else
					{
						// Reached when 53 is not positive and 54 is either not positive or not
						// larger than 51; 54 is then copied as it stands.
						this["55"] = this["54"];
					}
				}

	// 56
				this["56"] = this["51"] - this["55"];

// 60
				this["60"] = this["56"] + this["58"] - this["57"] - this["59"];
			
// 61
				this["61"] = this["57"] + this["59"] - this["56"] - this["58"];


			
// 62
				if (this["62"] > this["60"])
				{
					// Fields 60 and 61 above are exact negatives of each other, so at most one of
					// them is positive. Field 62 may not exceed 60. Example: 62 = 500 and 60 = 300
					// post an info message on 62 and lower it to 300.
					UpdateErrorMessage(WarningType.Info, "62", "Ograniczono kwotę.");
					this["62"] = this["60"];
				}

// 64
				this["64"] = 0;
				// The zero set just above remains unless one of the two cases applies. They cannot
				// both hold, because 60 cannot be both positive and zero.
				if (this["60"] > 0)
				{
					// Example: 60 = 1000, 62 = 200 and 63 = 50 give 64 = 850.
					this["64"] = this["60"] - this["62"] + this["63"];
				}
				if (this["60"] == 0 && this["61"] < this["63"])
				{
					// Example: 60 = 0, 61 = 100, 62 = 0 and 63 = 300 give 64 = 200.
					this["64"] = this["63"] - this["61"] - this["62"];
				}
// 65
				this["65"] = this["61"] + this["62"] - this["60"] - this["63"];

// 69
				this["69"] = this["66"] - this["67"];

// 70
				this["70"] = this["68"] - this["69"];

// 72
				this["72"] = this["70"] - this["71"];


// 75
				this["75"] = this["71"] - this["70"];

				// Field 75 is first derived as 71 − 70 and then capped at 74. Example: 71 = 400
				// and 70 = 100 give 300; with 74 = 250 an info message is posted and 75 becomes
				// 250. Fields 76 and 77 read the capped value.
				if (this["75"] > this["74"])
				{
					UpdateErrorMessage(WarningType.Info, "75", "Ograniczono kwotę.");
					this["75"] = this["74"];
				}

// 76
				this["76"] = this["72"] + this["73"] - this["75"];

// 77
				this["77"] = this["73"] - this["74"] - this["75"];

				// Runs last so the base class works on the values computed above.
				base.Validate(pf);
		}

		/// <summary>
		/// Field names come from fieldIndex, which is incremented after each Add call, so the order
		/// of the calls fixes the names. The counter is re-set at several points to re-anchor it to
		/// the form numbering. Fields created with literal names ("1" to "6a.2", "12.1", "12.2",
		/// "Inne", "78", "83") do not advance it.
		/// </summary>
		public override void DocumentNew()
		{
			int iPage = 0;
			PageField pageField;

//page 1
			Page currentPage = new Page(this, iPage++);

			// Column x positions for page 1; they are reassigned for pages 2, 3 and 4 because each
			// page image has its own grid.
			float fLeftX = 106;
			float fCenter1X = 366;
			float fCenter2X = 620;
			float fRightX = 864;
			int fieldIndex;
			float ySpace;
			float fY;

			pageField = currentPage.AddNipField("1", new Rectangle(77,93,385,26));
//4
			pageField = currentPage.AddDateField("4", new Rectangle(400,324,250,26));
//5
			pageField = currentPage.AddDateField("5", new Rectangle(707,324,250,26));
//6
			pageField = currentPage.AddTextField("6", new RectangleF(106,604,985,70), 240);
			// Read-only because Validate fills it from the master document.
			pageField.Attribute = Field.FieldAttribute.ReadOnly;

			pageField = currentPage.AddCheckedField("6a.1", new Rectangle(362,701,15,15));
			// The 6a pair is fixed: 6a.1 is pre-checked, and both boxes are read-only so the user
			// cannot change the choice.
			pageField.SetValue(true);
			pageField.Attribute = Field.FieldAttribute.ReadOnly;
			pageField = currentPage.AddCheckedField("6a.2", new Rectangle(645,701,15,15));
			pageField.Attribute = Field.FieldAttribute.ReadOnly;

			fieldIndex = 7;
//7
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(895, 790, 60, 26), 2);
//8
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(108, 835, 260, 26));
//9
			pageField = currentPage.AddDateField(String.Format("{0}", fieldIndex++), new RectangleF(468, 833, 250, 26));
//10
			pageField = currentPage.AddDateField(String.Format("{0}", fieldIndex++), new RectangleF(830, 833, 250, 26));
//11
			pageField = currentPage.AddDateField(String.Format("{0}", fieldIndex++), new RectangleF(830, 880, 250, 26));
			// The |= keeps the attributes set by AddDateField and adds NotRequired, making date 11
			// optional.
			pageField.Attribute |= Field.FieldAttribute.NotRequired;

//12.1
			pageField = currentPage.AddCheckedField("12.1", new Rectangle(385,934,15,15));
//12.2
			pageField = currentPage.AddCheckedField("12.2", new Rectangle(668,934,15,15));
			// 12.2 starts checked, so the pair begins with exactly one box set, as the rule in
			// Validate expects.
			pageField.SetValue(true);

			fieldIndex = 13;
			// Row pitch shared by all four pages; rows that do not follow the regular spacing set
			// fY directly instead.
			ySpace = 46.6F;
			fY = 1208;
//13
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//14
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230, 26));

			fY += ySpace;
//15
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//16
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230, 26));
//17
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;

			// A free-text field with its own name; it does not use fieldIndex.
			pageField = currentPage.AddTextField("Inne", new RectangleF(fLeftX, fY, 245, 90));
			fY = 1377;
			// The counter is already 18 here; the assignment only re-anchors it after the "Inne"
			// field.
			fieldIndex = 18;
//18
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//19
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230, 26));
//20
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			// The totals row for fields 21–23, which Validate computes and which are marked
			// read-only at the end.
			fY = 1438;
//21
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//22
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230, 26));
//23
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));

			// Each page needs its background image set before it is appended to m_pages.
			currentPage.ImageName = "Png\\pit-SSER-2008_1.png";
			m_pages.Add(currentPage);

// page 2
			currentPage = new Page(this, iPage++);
			// Page 2 continues the counter from 24 without a reset; only the columns and the first
			// row change.
			fCenter1X = 444;
			fCenter2X = 680;
			fRightX = 863;
			fY = 370;
//24
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//25
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 170, 26));
//26
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 465;
//27
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//28
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 170, 26));
//29
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 556;
//30
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//31
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 170, 26));
//32
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 651;
//33
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//34
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 170, 26));
//35
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 709;
//36
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter1X, fY, 230, 26));
//37
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 170, 26));
//38
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			// Fields 39 and 40 are percent fields: Validate computes 39 as a ratio, while 40 is
			// entered and used in 41.
			fY = 790;
//39
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//40
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//41
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//42
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 1022.0F;
//43
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//44
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//45
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//46
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//47
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY += ySpace;
//48
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 1346.0F;
//49
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			fY = 1485.0F;
//50
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230, 26));
			currentPage.ImageName = "Png\\pit-SSER-2008_2.png";
			m_pages.Add(currentPage);

//page 3
			currentPage = new Page(this, iPage++);
			// Page 3 uses a single right-hand column; each field is 224 pixels wide (230 − 6).
			fRightX = 870;

			fY = 232.0F;
//51
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//52
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//53
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//54
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 464.0F;
//55
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//56
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 603.0F;
//57
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 696;
//58
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//59
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 835.0F;
//60
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//61
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//62
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//63
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 1067.0F;
//64
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//65
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//66
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//67
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 1347.0F;
//68
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//69
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//70
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//71
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			currentPage.ImageName = "Png\\pit-SSER-2008_3.png";
			m_pages.Add(currentPage);
//page 4
			currentPage = new Page(this, iPage++);
			fRightX = 861;

			// The counter already reads 72 after field 71; the reset keeps page 4 anchored to the
			// form numbering.
			fieldIndex = 72;
			fY = 138;
//72
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 279;
//73
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//74
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY += ySpace;
//75
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 464;
//76
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));
			fY = 511;
//77
			pageField = currentPage.AddCurrencyField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY, 230 - 6, 26));

			// Page 4's lower section has its own grid for the two co-owner blocks, 78–82 and
			// 83–87.
			fLeftX = 106;
			fCenter1X = 204;
			fCenter2X = 843;
			fRightX = 946;

			fY = 743;
//78
			pageField = currentPage.AddNipField("78", new RectangleF(fCenter1X, fY, 385, 26));
			// The NIP in each co-owner block is optional on its own; DisplayWarningMessages
			// instead requires the whole block once any part of it is filled.
			pageField.Attribute |= Field.FieldAttribute.NotRequired;
			// Field 78 was added by literal name, so the counter is set to 79 to continue after
			// it.
			fieldIndex = 79;
//79
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230 - 6, 26));
//80
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fLeftX - 10, fY + 43, 995, 70), 240);
//81
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY + 135, 60, 26), 2);
//82
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fLeftX - 10, fY + 183, 995, 70), 240);

			fY = 1067.0F;
//83
			pageField = currentPage.AddNipField("83", new RectangleF(fCenter1X, fY, 385, 26));
			pageField.Attribute |= Field.FieldAttribute.NotRequired;
			// Same as for block 78: 83 is literal, and numbering resumes at 84.
			fieldIndex = 84;
//84
			pageField = currentPage.AddPercentField(String.Format("{0}", fieldIndex++), new RectangleF(fCenter2X, fY, 230 - 6, 26));
//85
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fLeftX - 10, fY + 45, 995, 70), 240);
//86
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fRightX, fY + 135, 60, 26), 2);
//87
			pageField = currentPage.AddTextField(String.Format("{0}", fieldIndex++), new RectangleF(fLeftX - 10, fY + 184, 995, 70), 240);

//88
			pageField = currentPage.AddNumberField(String.Format("{0}", fieldIndex++), new RectangleF(237, 1393,  60, 26));
//89
			pageField = currentPage.AddNumberField(String.Format("{0}", fieldIndex++), new RectangleF(743, 1393,  60, 26));
			currentPage.ImageName = "Png\\pit-SSER-2008_4.png";
			m_pages.Add(currentPage);


			// The computed totals are marked read-only so the user cannot overwrite what Validate
			// produces. The list that follows covers the other derived fields; 39 appears both in
			// a range and in the list.
			SetFieldAttribute( 21, 24, Field.FieldAttribute.ReadOnly);
			SetFieldAttribute( 36, 39, Field.FieldAttribute.ReadOnly);
			SetReadOnlyFieldAttribute(new string[]{"39", "41", "45", "47", "48", "49", "51","55","56", "60", "61", "64","65", "69", "70", "72", "75","76", "77"});

		}


		/// <summary>
		/// Wyświetla na ekranie błędy, jakie wykryto w dokumencie kodem Validate()
		/// </summary>
		protected override void DisplayWarningMessages()
		{
			// Base warnings first; the attachment-specific checks below add to them.
			base.DisplayWarningMessages();
			
			PageField pageField = null;
			// Clears earlier messages on these four fields so an error fixed since the last pass
			// does not remain.
			ClearErrorMessage(new string[]{"7", "8", "78", "83"});

			pageField = GetField("7");
			if (pageField.IsEmpty())
			{
				UpdateErrorMessage(WarningType.Error, pageField.Name, "Wpisz kod strefy");
			}

			pageField = GetField("8");
			if (pageField.IsEmpty())
			{
				UpdateErrorMessage(WarningType.Error, pageField.Name, "Wpisz numer zezwolenia");
			}

			// Each co-owner block is all-or-nothing: an empty block is accepted, while a partly
			// filled one posts a single error on its first field.
			if (! IsAllEmpty(new string[]{"78", "80", "81", "82"}))
			{
				if (! IsAllEntered(new string[]{"78", "80", "81", "82"}))
				{
					UpdateErrorMessage(WarningType.Error, "78","Wypełnij wszystkie pozycje od 78 do 82");
				}
			}

			// Same rule for the second block, 83–87, with the error posted on 83.
			if (! IsAllEmpty(new string[]{"83", "85", "86", "87"}))
			{
				if (! IsAllEntered(new string[]{"83", "85", "86", "87"}))
				{
					UpdateErrorMessage(WarningType.Error, "83","Wypełnij wszystkie pozycje od 83 do 87");
				}
			}
		}
	}

}
