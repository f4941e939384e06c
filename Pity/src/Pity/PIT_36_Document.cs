/*
 * Models a two-person annual tax return whose fields are named by their position numbers, laid out
 * over six page images. DocumentNew builds the pages and hands out most position numbers from one
 * running counter, so every formula in Validate and UpdateFromChilds depends on that numbering.
 * UpdateFromChilds sums the attached PIT_B and PIT_ZG schedules into the income rows and derives
 * the foreign-tax deductions 173 and 174 from 86, 129 and 171 as the last Validate left them.
 * Validate then recomputes differences, row totals, capped deductions, tax and payment positions
 * from top to bottom, and calls EnableMalzonek to lock or unlock the spouse side.
 * DisplayWarningMessages adds errors for missing years, loss sources and position 325.
 */
using System;
using System.Collections.Generic;

namespace Pity
{
	/// <summary>
	/// Annual return for a taxpayer and spouse. Field names are the form's position numbers as
	/// strings. DocumentNew hands most of them out in sequence, so Validate and UpdateFromChilds
	/// depend on the exact order in which fields are created there.
	/// </summary>
	public class PIT_36_Document : Pity.Document
	{
        /// <summary>
        /// Sets the PDF template path and the document type. bPodatnik goes to the base
        /// constructor, and EnableMalzonek later reads m_bPodatnik to decide whether spouse fields
        /// are editable.
        /// </summary>
        public PIT_36_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
		{
            m_pdfName = "Pdf\\pit-36-2008.pdf";
            this.m_docType = DocType.PIT_36_Document;
		}				

        /// <summary>
        /// Messages for these positions are cleared first, so a warning left over from an earlier
        /// pass disappears once its condition no longer holds.
        /// </summary>
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();

            // 42
            // 42a
            // Poz 325
            PageField f = null;
            // These are the numbered positions this method can flag. The losses message is keyed
            // by a text name, so it is reset separately below with WarningType.Null.
            string[] listToClear = { "43", "44", "325"};
            ClearErrorMessage(listToClear);
            // The cast expects the checkbox to hold a bool. With 42 checked and 43 empty, the
            // error is attached to 43, the year field, not to the box, so it shows where the
            // missing input belongs.
            if (((bool)GetField("42").Value) == true)
            {
                f = GetField("43");
                if (f.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 42");
                }
            }
            // This is the same rule for the spouse pair: box 42a requires a year in 44.
            if (((bool)GetField("42a").Value) == true)
            {
                f = GetField("44");
                if (f.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 42a");
                }
            }
            // This resets the losses message before it is checked again.
            UpdateErrorMessage(WarningType.Null, "Straty z lat ubiegłych", "");
            // A description of the losses is required only when 137 or 138 holds a value.
            if ((!GetField("137").IsEmpty()) || (!GetField("138").IsEmpty()))
            {
                // The description field is looked up by the same text name that DocumentNew gives
                // it on page 3. Renaming it in one place without the other would make this lookup
                // miss.
                f = GetField("Straty z lat ubiegłych");
                if (f.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wymienić źródla strat z lat ubiegłych");
                }
            }
            // 325 is required only when 323.2 is checked.
            if (((bool)GetField("323.2").Value) == true)
            {
                // 325 is the free-text field created by name at the end of page 6. Validate clears
                // 324.x whenever 323.2 is off, so this check and those boxes both follow 323.2.
                f = GetField("325");
                if (f.IsEmpty())
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, "Należy wypełnić pozycję 325");
                }
            }
        }

        /// <summary>
        /// Builds totals from the attached schedules. Every target is reset first, so calling this
        /// again does not add the same schedules twice.
        /// </summary>
        public override void UpdateFromChilds()
        {
            base.UpdateFromChilds();

            // The targets are zeroed through the indexer so that the += sums below start from
            // nothing on every call. For example, two PIT_B schedules with 53 = 500 each leave 53
            // = 1000 on every run, not 2000 on the second run.
            this["53"] = 0.0;
            this["54"] = 0.0;
            this["55"] = 0.0;
            this["56"] = 0.0;
            this["58"] = 0.0;
            this["96"] = 0.0;
            this["97"] = 0.0;
            this["98"] = 0.0;
            this["99"] = 0.0;
            this["101"] = 0.0;
            this["168"] = 0.0; 
            this["169"] = 0.0;
            this["173"] = 0.0;
            this["174"] = 0.0;
            // The income fields that PIT_ZG feeds are reset through their added value, not their
            // value. A typed amount in 45 therefore stays, and only the schedule contribution
            // starts over.
            GetField("45").SetAddedValue(0.0);
            GetField("64").SetAddedValue(0.0);
            GetField("69").SetAddedValue(0.0);
            GetField("74").SetAddedValue(0.0);
            GetField("79").SetAddedValue(0.0);
            GetField("88").SetAddedValue(0.0);
            GetField("107").SetAddedValue(0.0);
            GetField("112").SetAddedValue(0.0);
            GetField("117").SetAddedValue(0.0);
            GetField("122").SetAddedValue(0.0);

            // PIT_B schedules go to the taxpayer rows 53..58 or to the spouse rows 96..101,
            // depending on Podatnik.
            List<Document> docs = GetChildDocuments(this, DocType.PIT_B_Document);

            // Each PIT_B child is sent to a side by its own Podatnik flag. A spouse schedule with
            // 53 = 1000, 54 = 300 and 56 = 50 adds 1000 to 96, 300 to 97 and 50 to 99.
            foreach (Document d in docs)
            {
                if (d.Podatnik)
                {
                    // Taxpayer schedules keep their numbers, so d["53"] goes into 53, and so on.
                    // The only exception is 54 when box 41 is checked.
                    this["53"] += d["53"];
                    // When 41 is checked, the taxpayer's 54 is collected into 58 instead of 54.
                    if (((bool)GetField("41").Value) == false)
                        this["54"] += d["54"];
                    else
                    {
                        this["58"] += d["54"];
                    }
                    this["55"] += d["55"];
                    this["56"] += d["56"];
                }
                else
                {
                    // The spouse side shifts each schedule position by 43, so 53 goes to 96 and 54
                    // to 97. This matches the spouse grid, which DocumentNew builds 43 positions
                    // after the taxpayer grid.
                    this["96"] += d["53"];
                    this["97"] += d["54"];

                    // When 41a is checked, the spouse's 55 is collected into 101 instead of 98.
                    if (((bool)GetField("41a").Value) == false)
                        this["98"] += d["55"];
                    else
                    {
                        this["101"] += d["55"];
                    }

                    this["99"] += d["56"];
                }
            }
            PageField field;
            // These per-person totals are kept apart so that each person's deduction limit below
            // uses only their own ZG income and their own foreign tax.
            double dochodZgPodatnik = 0.0;
            double dochodZgMalzonek = 0.0;
            double podatekZagranicznyPodatnik = 0.0;
            double podatekZagranicznyMalzonek = 0.0;

            // PIT_ZG amounts are added onto the "added value" of the income fields, not onto their
            // own values. Field 53 or 96 also gets the ZG figure from d["13"].
            docs = GetChildDocuments(this, DocType.PIT_ZG_Document);
            // For each ZG schedule, position 10 feeds 45 or 88, 16 feeds 64 or 107, 19 feeds 69 or
            // 112, 22 feeds 74 or 117, and 25 feeds 79 or 122, all through the added value.
            // Position 27 adds to 168 or 169, and 29 is only summed for the deduction cap.
            foreach (Document d in docs)
            {
                if (d.Podatnik)
                {
                    field = GetField("45");
                    field.SetAddedValue(field.GetAddedValue() + d["10"]);
                    // Only position 10 counts toward the income share that the limit below divides
                    // by 86 or 129.
                    dochodZgPodatnik += d["10"];
                    this["53"] += d["13"];
                    field = GetField("64");
                    field.SetAddedValue(field.GetAddedValue() + d["16"]);
                    field = GetField("69");
                    field.SetAddedValue(field.GetAddedValue() + d["19"]);
                    field = GetField("74");
                    field.SetAddedValue(field.GetAddedValue() + d["22"]);
                    field = GetField("79");
                    field.SetAddedValue(field.GetAddedValue() + d["25"]);
                    // A positive 168 or 169 switches Validate from the plain scale to the
                    // average-rate calculation.
                    this["168"] += d["27"]; 
                    podatekZagranicznyPodatnik += d["29"]; 
                }
                else
                {
                    field = GetField("88");
                    field.SetAddedValue(field.GetAddedValue() + d["10"]);
                    dochodZgMalzonek += d["10"];
                    this["96"] += d["13"];
                    field = GetField("107");
                    field.SetAddedValue(field.GetAddedValue() + d["16"]);
                    field = GetField("112");
                    field.SetAddedValue(field.GetAddedValue() + d["19"]);
                    field = GetField("117");
                    field.SetAddedValue(field.GetAddedValue() + d["22"]);
                    field = GetField("122");
                    field.SetAddedValue(field.GetAddedValue() + d["25"]);
                    this["169"] += d["27"]; 
                    podatekZagranicznyMalzonek += d["29"]; 
                }
            }
            // The foreign-tax share uses 86, 129 and 171 as they stand now, which is the result of
            // the most recent Validate. A divisor that is zero or negative leaves the share at 0.
            double limitOdliczeniaPodatnik = 0.0;
            if ((this["86"] > 0.0) && (this["86"] !=0.0))
            {
                // Tax multiplied by that person's income share. For example, 171 = 20000, ZG
                // income 30000 and 86 = 100000 give 6000.
                limitOdliczeniaPodatnik = (this["171"] * dochodZgPodatnik) / this["86"];
            }
            double limitOdliczeniaMalzonek = 0.0;
            if ((this["129"] > 0.0) && (this["129"] != 0.0))
            {
                // The spouse share divides by the spouse total 129 but uses the same combined tax
                // 171. For example, 171 = 20000, spouse ZG income 10000 and 129 = 50000 give 4000.
                limitOdliczeniaMalzonek = (this["171"] * dochodZgMalzonek) / this["129"];
            }
            // The deduction is capped at the smaller of the proportional tax share and the amount
            // from the schedules. For example, min(6000, 4000) = 4000.
            this["173"] = Math.Min(limitOdliczeniaPodatnik, podatekZagranicznyPodatnik);
            // With no ZG schedule for a person, both operands are 0, so 173 or 174 ends at 0. When
            // the divisor left the limit at 0, a positive foreign tax also yields 0.
            this["174"] = Math.Min(limitOdliczeniaMalzonek, podatekZagranicznyMalzonek);
        }

        // 6.1, 6.2, 6.3, 6.4
        // 7
        // 8
        // 9
        // 10.1, 10.2

        // 41, 42
        // 41a, 42a


        
        public override void Validate(PageField pf)
		{			           
            // Recomputes all derived positions. The order matters because later steps read values
            // that earlier steps computed or capped.
            PIT_36_Document doc = this;
            // Only one filing-mode box may be set. 6.1 alone means individual tax, and everything
            // else is treated as joint in the tax steps below.
            CheckBoxesOnlyOne(pf, "6.1", "6.2", "6.3", "6.4");

            // Keeping 10.1 and 10.2 exclusive is what lets IsKorekta read 10.2 alone.
            CheckBoxesOnlyOne(pf, "10.1", "10.2");

            // 7 and 8 apply only under 6.2 or 6.3. In any other mode they are forced off.
            if ((((bool)this.GetField("6.2").Value) == false) && (((bool)this.GetField("6.3").Value) == false))
            {
                // Clearing both boxes on every pass means their old values do not survive a change
                // of filing mode away from 6.2 or 6.3.
                this.GetField("7").SetValue(false);
                this.GetField("8").SetValue(false);
            }

            // This runs on every validation, so the spouse fields always follow m_bPodatnik.
            EnableMalzonek();

            #region Checkboxes 41, 42, 41a, 42a
            object oVal;
            // pf is the field whose change started this pass and may be null. In that case the
            // exclusion step is skipped, and only the attribute updates and recalculations run.
            if (pf != null)
            {
                // 41 and 42 exclude each other. The new value of the box just changed is saved,
                // both boxes are cleared, and then that value is restored. Checking 42 while 41 is
                // set therefore leaves only 42.
                if ((pf.Name == "41") || (pf.Name == "42"))
                {
                    // For example, 41 is checked and the user checks 42. oVal is true, both boxes
                    // are cleared, and 42 is set back to true, so only 42 remains. Unchecking a
                    // box skips the clear and just writes false back.
                    oVal = pf.Value;

                    if ((bool)oVal)
                    {
                        GetField("41").SetValue(false); 
                        GetField("42").SetValue(false);
                    }
                    pf.SetValue(oVal);
                }
                if ((pf.Name == "41a") || (pf.Name == "42a"))
                {
                    // The spouse boxes 41a and 42a follow the same save, clear and restore
                    // sequence, independently of 41 and 42.
                    oVal = pf.Value;

                    if ((bool)oVal)
                    {
                        GetField("41a").SetValue(false);
                        GetField("42a").SetValue(false);
                    }
                    pf.SetValue(oVal);
                }
            }
            // The year in 43 or 44 can be entered only while its box (42 or 42a) is checked.
            if ((bool)this.GetField("42").Value == false)
                this.GetField("43").Attribute = Field.FieldAttribute.ReadOnly;
            else
                this.GetField("43").Attribute = Field.FieldAttribute.Normal;
            // The spouse year 44 follows box 42a in the same way that 43 follows 42.
            if ((bool)this.GetField("42a").Value == false)
                this.GetField("44").Attribute = Field.FieldAttribute.ReadOnly;
            else
                this.GetField("44").Attribute = Field.FieldAttribute.Normal;
            #endregion
            
            
            // Row 45 subtracts cost from revenue. Row 50 has no cost cell in the grid AddTable
            // builds, so its income 51 simply copies 50.
            doc["47"] = doc["45"] - doc["46"];
			doc["51"] = doc["50"];
			// 53 and 54 hold the PIT_B sums, so this difference reflects the schedules only after
			// UpdateFromChilds has run.
			doc["55"] = doc["53"] - doc["54"];
			// 58 is shown only when 41 routes the PIT_B amount into it.
			GetField( "58" ).Visible = (bool)GetField( "41" ).Value;
            // Rows 59, 64, 69, 74 and 79 each take income as the first grid column minus the
            // second. The result goes into the third column, the one AddTable makes read-only.
            doc["61"] = doc["59"] - doc["60"];
            doc["66"] = doc["64"] - doc["65"];
            doc["71"] = doc["69"] - doc["70"];
            doc["76"] = doc["74"] - doc["75"];
            doc["81"] = doc["79"] - doc["80"];			
			// 86 is written again below as the sum of all income cells. That replaces this
			// difference before anything reads it.
			doc["86"] = doc["84"] - doc["85"];
            
			// Income and loss are both written as differences. For each pair, one side comes out
			// as the negative of the other.
			doc["48"] = doc["46"] - doc["45"];
            // For example, 53 = 800 and 54 = 1000 give 55 = -200 and 56 = 200. Whichever of the
            // pair is positive shows the actual income or loss.
            doc["56"] = doc["54"] - doc["53"];
            doc["62"] = doc["60"] - doc["59"];
            doc["67"] = doc["65"] - doc["64"];
            doc["72"] = doc["70"] - doc["69"];
            doc["77"] = doc["75"] - doc["74"];
			doc["82"] = doc["80"] - doc["79"];
            
            // 84 to 87 sum the taxpayer's rows. 50 is added into revenue but has no cost in 85.
            GetField( "84" ).SetValue( 
                (double)GetField("45").Value + (double)GetField("50").Value + (double)GetField("53").Value + 
                (double)GetField("59").Value + (double)GetField("64").Value + (double)GetField("69").Value + 
                (double)GetField("74").Value + (double)GetField("79").Value);
            // 85 adds only the cost cells, so rows 50 and 58, which have no cost cell, are absent.
            GetField( "85" ).SetValue( 
                (double)GetField("46").Value + (double)GetField("54").Value + (double)GetField("60").Value + 
                (double)GetField("65").Value + (double)GetField("70").Value + (double)GetField("75").Value + (double)GetField("80").Value);
            // 86 adds every income cell. That includes 58, which UpdateFromChilds fills only while
            // 41 is checked, and 51, which copies 50.
            GetField( "86" ).SetValue( 
                (double)GetField("47").Value + (double)GetField("51").Value + (double)GetField("55").Value + 
                (double)GetField("58").Value + (double)GetField("61").Value + (double)GetField("66").Value + 
                (double)GetField("71").Value + (double)GetField("76").Value + (double)GetField("81").Value );
            // 87 adds the fifth column of each taxpayer row. 189 later includes it in the total it
            // compares with the tax due.
            GetField( "87" ).SetValue( 
                (double)GetField("49").Value + (double)GetField("52").Value + (double)GetField("57").Value + 
                (double)GetField("63").Value + (double)GetField("68").Value + (double)GetField("73").Value + 
                (double)GetField("78").Value + (double)GetField("83").Value);
            // The spouse formulas repeat the taxpayer ones 43 positions higher. For example, 90 =
            // 88 - 89 mirrors 47 = 45 - 46, and 94 = 93 mirrors 51 = 50.
            doc["90"] = doc["88"] - doc["89"];
			doc["94"] = doc["93"];
			doc["98"] = doc["96"] - doc["97"];
			// 101 is shown only while 41a routes the spouse PIT_B amount into it, just as 58
			// follows 41.
			GetField( "101" ).Visible = (bool)GetField( "41a" ).Value;
			doc["104"] = doc["102"] - doc["103"];
            doc["109"] = doc["107"] - doc["108"];
            doc["114"] = doc["112"] - doc["113"];
            doc["119"] = doc["117"] - doc["118"];
            doc["124"] = doc["122"] - doc["123"];
			// Like 86, this difference is replaced a few lines below by the sum of the spouse
			// income cells.
			doc["129"] = doc["127"] - doc["128"];
			doc["91"] = doc["89"] - doc["88"];
            doc["99"] = doc["97"] - doc["96"];
            doc["105"] = doc["103"] - doc["102"];
            doc["110"] = doc["108"] - doc["107"];
            doc["115"] = doc["113"] - doc["112"];
            doc["120"] = doc["118"] - doc["117"];
            doc["125"] = doc["123"] - doc["122"];
			// These are the spouse totals, matching 84 to 87.
			doc["127"] = doc["88"] + doc["93"] + doc["96"] + 
				doc["102"] + doc["107"] + doc["112"] + doc["117"] + doc["122"];
            // 128 leaves out 93 and 101, the spouse rows without a cost cell.
            doc["128"] = doc["89"] + doc["97"] + doc["103"] + doc["108"] +
				doc["113"] + doc["118"] + doc["123"];
			// 129 includes 101, so spouse PIT_B amounts routed there still count as income.
			// UpdateFromChilds divides by this value in the spouse foreign-tax limit.
			doc["129"] = doc["90"] + doc["94"] + doc["98"] + doc["101"] + 
				doc["104"] + doc["109"] + doc["114"] + doc["119"] + doc["124"];
			doc["130"] = doc["92"] + doc["95"] + doc["100"] + doc["106"] +
				doc["111"] + doc["116"] + doc["121"] + doc["126"];
            
            // Deductions are capped in order: first 139 and 140, then 141 and 142 against the
            // capped values. 143 and 144 then use the capped 139 and 140.
            if (doc["139"] > doc["86"] + doc["131"] - doc["135"] - doc["137"])
            {
                // For example, 86 = 50000, 131 = 0, 135 = 2000 and 137 = 1000 leave 47000. A typed
                // 139 of 60000 therefore becomes 47000, with an info message on 139.
                UpdateErrorMessage(WarningType.Info, "139", "Ograniczono kwotę.");
                doc["139"] = doc["86"] + doc["131"] - doc["135"] - doc["137"];
            }
			if (doc["140"] > doc["129"] + doc["132"] - doc["136"] - doc["138"])
			{
                UpdateErrorMessage(WarningType.Info, "140", "Ograniczono kwotę.");
                // The spouse cap uses the spouse column, 129 + 132 - 136 - 138, in the same way.
                doc["140"] = doc["129"] + doc["132"] - doc["136"] - doc["138"];
			}
            if (doc["141"] > doc["139"])
            {
                UpdateErrorMessage(WarningType.Info, "141", "Ograniczono kwotę.");
                // 141 is compared with 139 after 139 has been capped, so it cannot end above the
                // capped value.
                doc["141"] = doc["139"];
            }
            if (doc["142"] > doc["140"])
            {
                UpdateErrorMessage(WarningType.Info, "142", "Ograniczono kwotę.");
                doc["142"] = doc["140"];
            }
            // Income after deductions for the taxpayer.
            doc["143"] = doc["86"] + doc["131"] - doc["135"] - doc["137"] - doc["139"];
            // This is the spouse counterpart of 143. It is built from the spouse total 129 and the
            // capped 140.
            doc["144"] = doc["129"] + doc["132"] - doc["136"] - doc["138"] - doc["140"];
            if (doc["145"] > doc["143"])
            {
                UpdateErrorMessage(WarningType.Info, "145", "Ograniczono kwotę.");
                // 145 and 146 may not exceed what is left in 143 and 144. Both of those already
                // include the earlier caps.
                doc["145"] = doc["143"];
            }
            if (doc["146"] > doc["144"])
            {
                UpdateErrorMessage(WarningType.Info, "146", "Ograniczono kwotę.");
                doc["146"] = doc["144"];
            }
            // The part of 150 that can be deducted is limited by the remaining base. The message
            // is filed under 151 because 151 holds the capped value, while 150 keeps what was
            // typed.
            if (doc["150"] > doc["143"] + doc["144"] - doc["145"] - doc["146"] - doc["147"] - doc["148"] - doc["149"])
            {
                // For example, a remaining base of 5000 with 150 = 8000 gives 151 = 5000 and,
                // below, 152 = 3000. With 150 = 4000, 151 = 4000 and 152 = 0.
                UpdateErrorMessage(WarningType.Info, "151", "Ograniczono kwotę.");
                doc["151"] = doc["143"] + doc["144"] - doc["145"] - doc["146"] - doc["147"] - doc["148"] - doc["149"];
            }
            else
                doc["151"] = doc["150"];
			// The part of 150 that could not be used.
			doc["152"] = doc["150"] - doc["151"];			
			// 167 is the tax base for both persons together.
			doc["167"] = doc["143"] + doc["144"] - doc["145"] - doc["146"] - doc["147"] - doc["148"] 
						- doc["149"] - doc["151"] - doc["153"] - doc["154"] + doc["157"] + doc["158"];
			// For joint filing the base is halved here, taxed, and then doubled below. For
			// example, 167 = 100000 gives 170 = 50000, and 171 = 2 * CalcTax(50000).
			if ((bool)GetField("6.1").Value)
				doc["170"] = doc["167"];
			else
				doc["170"] = doc["167"] / 2;
            // podatek is the tax on 170. Under joint filing that is one half of the base, so it is
            // doubled before it reaches 171.
            double podatek = 0; 
			// When 168 or 169 is positive, an average rate is applied. It is the scale tax on 167
			// + 168 + 169 divided by that amount, and it is then used on 170. Only the joint case
			// rounds the rate to 4 decimal places.
			if ((doc["168"] > 0.0) || (doc["169"] > 0.0))
			{
                double sredniaStawka = 0;
                // For individual filing the rate comes from the full combined amount. With 167 =
                // 40000 and 168 = 10000, if CalcTax(50000) returned 9000, the rate is 0.18 and
                // podatek = 40000 * 0.18 = 7200.
                if ((bool)GetField("6.1").Value)
                {
                    sredniaStawka = Document.CalcTax(doc["167"] + doc["168"] + doc["169"]);
                    sredniaStawka = sredniaStawka / (doc["167"] + doc["168"] + doc["169"]);                    
                }
                else
                {
                    // For joint filing the combined amount is halved before taxing. With 167 =
                    // 100000 and 168 = 20000, half is 60000. If CalcTax(60000) returned 12000, the
                    // rate is 0.2, 170 = 50000 gives podatek 10000, and 171 becomes 20000.
                    sredniaStawka = Document.CalcTax((doc["167"] + doc["168"] + doc["169"])/2.0);
                    sredniaStawka = sredniaStawka / ((doc["167"] + doc["168"] + doc["169"])/2.0);
                    sredniaStawka = System.Math.Round(sredniaStawka, 4);
                }
                podatek = doc["170"] * sredniaStawka;
			}
            else
            {
                // Without 168 or 169, the scale applies straight to 170, either the full base or
                // its half.
                podatek = Document.CalcTax(doc["170"]);
            }
            // This doubles the per-person tax back for joint filing, matching the halving above.
            if ((bool)GetField("6.1").Value)
                doc["171"] = podatek;
            else
                doc["171"] = podatek * 2;

            // Tax after adding 172 and taking off the foreign-tax deductions 173 and 174 from
            // UpdateFromChilds.
            doc["175"] = doc["171"] + doc["172"] - doc["173"] - doc["174"];
            // 176 and 177 together may not go above 175. 176 is capped first. If 176 alone already
            // exceeds 175, 177 is set to 0. Otherwise 177 gets the rest.
            if (doc["176"] + doc["177"] > doc["175"])
            {
                // For example, 175 = 1000, 176 = 700 and 177 = 500 sum to 1200, so 177 becomes
                // 300. With 176 = 1200 instead, 176 becomes 1000 and 177 becomes 0.
                if (doc["176"] > doc["175"])
                {
                    doc["176"] = doc["175"];
                    doc["177"] = 0.0;
                    UpdateErrorMessage(WarningType.Info, "176", "Ograniczono kwotę.");
                    UpdateErrorMessage(WarningType.Info, "177", "Ograniczono kwotę.");
                }
                else
                {
                    doc["177"] = doc["175"] - doc["176"];
                    UpdateErrorMessage(WarningType.Info, "177", "Ograniczono kwotę.");
                }
            }

            // 178 and 179 are bounded by the already capped 176 and 177, so this step has to stay
            // after the block above.
            if (doc["178"] > doc["176"])
            {
                UpdateErrorMessage(WarningType.Info, "178", "Ograniczono kwotę.");
                doc["178"] = doc["176"];            
            }
            if (doc["179"] > doc["177"])
            {
                UpdateErrorMessage(WarningType.Info, "179", "Ograniczono kwotę.");
                doc["179"] = doc["177"];
            }
            // This only warns. 180 and 181 are not changed.
            if (doc["180"] + doc["181"] > doc["175"] - doc["176"] - doc["177"])
            {
                // Both positions get the same warning text, so each field shows why its sum is too
                // high.
                UpdateErrorMessage(WarningType.Warning, "180", "Suma kwot 180 i 181 przekracza kwotę 175 - 176 - 177.");
                UpdateErrorMessage(WarningType.Warning, "181", "Suma kwot 180 i 181 przekracza kwotę 175 - 176 - 177.");
            }
            


            // 183 is the usable part of 182, limited by the tax left after 176 to 181. 184 is the
            // part that does not fit.
            if (doc["182"] > doc["175"] - doc["176"] - doc["177"] - doc["180"] -doc["181"])
            {
                // For example, 175 = 5000, 176 = 1000 and 177 = 500, with 180 and 181 at 0, leave
                // 3500. Then 182 = 4000 gives 183 = 3500 and, below, 184 = 500.
                doc["183"] = doc["175"] - doc["176"] - doc["177"] - doc["180"] - doc["181"];
            }
            else
                doc["183"] = doc["182"];
            doc["184"] = doc["182"] - doc["183"];
            // 185 is the tax left after every reduction, including the usable part 183 rather than
            // the typed 182.
            doc["185"] = doc["175"] - doc["176"] - doc["177"] - 
						doc["180"] - doc["181"] - doc["183"];
			// 186 and 187 are added on top of 185 to give 188. 207 and the OPP amount in 307 both
			// start from 188.
			doc["188"] = doc["185"] + doc["186"] + doc["187"];
            // 190 and 191 are both differences between 188 and 189. Only one of them is
            // non-negative.
            doc["189"] = doc["87"] + doc["130"] + doc["133"] + doc["134"];
            // For example, 188 = 5000 and 189 = 6000 give 190 = -1000 and 191 = 1000.
            doc["190"] = doc["188"] - doc["189"];
			doc["191"] = doc["189"] - doc["188"];
			// 199 and 200 are capped by 197 and 198 before 203 to 206 use them.
			if (doc["199"] > doc["197"])
			{
                UpdateErrorMessage(WarningType.Info, "199", "Ograniczono kwotę.");
                doc["199"] = doc["197"];
			}
			if (doc["200"] > doc["198"])
			{
                UpdateErrorMessage(WarningType.Info, "200", "Ograniczono kwotę.");
                doc["200"] = doc["198"];
			}
            // 203 and 205 are opposite differences, as are 204 and 206.
            doc["203"] = doc["197"] - doc["199"] - doc["201"];			
			// For example, 198 = 1000, 200 = 300 and 202 = 200 give 204 = 500 and, below, 206 =
			// -500.
			doc["204"] = doc["198"] - doc["200"] - doc["202"];
			doc["205"] = doc["199"] + doc["201"] - doc["197"];
            doc["206"] = doc["200"] + doc["202"] - doc["198"];
            // 207 is read by GetTax as the amount due. 208 is the amount with the opposite sign.
            doc["207"] = doc["188"] + doc["193"] + doc["194"] + doc["195"] + 
						doc["196"] + doc["203"] + doc["204"] - doc["192"] - doc["205"] - doc["206"];
            // 208 is exactly the negative of 207, so one of them is positive whenever the balance
            // is not zero.
            doc["208"] = doc["192"] + doc["205"] + doc["206"] - doc["188"] - doc["193"] - doc["194"]
						- doc["195"] - doc["196"] - doc["203"] - doc["204"];

            // The OPP amount is derived from 188.
            doc["307"] = CalcOPPValue(doc["188"]);
            // Each count goes into the read-only number fields 311 to 318 on page 6, in the order
            // the schedule types are listed here.
            SetFieldChildCount(DocType.PIT_B_Document, "311");
            SetFieldChildCount(DocType.PIT_D_Document, "312");
            SetFieldChildCount(DocType.PIT_2K_Document, "313");
            SetFieldChildCount(DocType.PIT_M_Document, "314");
            SetFieldChildCount(DocType.PIT_O_Document, "315");
            SetFieldChildCount(DocType.PIT_ZG_Document, "316");
            SetFieldChildCount(DocType.PIT_Z_Document, "317");
            SetFieldChildCount(DocType.PIT_SSER_Document, "318");
            // 319 counts NIP_1 and NIP_3 schedules together.
            SetFieldChildCount(DocType.NIP_1_Document, DocType.NIP_3_Document, "319");
            // These boxes do not affect any amount in this method, so their handling can come
            // after all the tax steps.
            CheckBoxesOneOrNothing(pf, "323.1", "323.2");
            CheckBoxesOneOrNothing(pf, "324.1", "324.2", "324.3");
            // 324.x apply only under 323.2 and are cleared otherwise.
            if (((bool)GetField("323.2").Value) == false)
            {
                GetField("324.1").SetValue(false);
                GetField("324.2").SetValue(false);
                GetField("324.3").SetValue(false);
            }

            // The base validation runs after all values here have been set.
            base.Validate(pf);
		}

        /// <summary>
        /// Spouse fields are read-only when m_bPodatnik is set and editable otherwise. Each range
        /// runs up to, not including, its second number.
        /// </summary>
        private void EnableMalzonek()
        {
            Field.FieldAttribute attr;

            if (m_bPodatnik)
            {
                attr = Field.FieldAttribute.ReadOnly;
            }
            else
            {
                attr = Field.FieldAttribute.Normal;
            }

            // 25 onward is the spouse data block that DocumentNew creates with AddPodatnikData for
            // Malzonek on page 1.
            SetFieldAttribute(25, 39, attr);
            // The spouse column on pages 3 and 4 is scattered, so it is listed one by one. The
            // list also covers the spouse NIP at 2 and the a-variants of boxes 39 to 42.
            SetFieldAttribute(new string[] { "2", "39a", "40a", "41a", "42a", "132", "134", "136", "138",
                                             "140", "142", "144", "146", "149", "154", "156", "158", 
                                             "160", "162", "164", "166", "169", "174", "177",
                                             "179", "181", "187", "194", "196", "198", "200", "202",
                                             "204", "206"}, attr);
            // 88 to 130 is the whole spouse grid on page 2.
            SetFieldAttribute(88, 131, attr);
            // On pages 5 and 6, the six-column grid has rows in pairs that alternate between
            // taxpayer and spouse. These four ranges are the spouse pairs, and 209 to 220, 233 to
            // 244, 257 to 268 and 281 to 292 lie between them.
            SetFieldAttribute(221, 233, attr);
            SetFieldAttribute(245, 257, attr);
            SetFieldAttribute(269, 281, attr);
            SetFieldAttribute(293, 305, attr);
        }

        /// <summary>
        /// This override is empty and does not call the base, so no NIP tagging runs here. The NIP
        /// tags for fields 1 and 2 are set directly in DocumentNew.
        /// </summary>
        protected override void SetNipTag()
        {
        }


        public override void DocumentNew()
        {
            // Each new Page takes the next index, so pages are numbered in the order they are
            // created.
            int pageCnt = 0;

            // mY is the vertical step between rows, 46.6 on pages 2 to 4. It is changed to 94 on
            // page 5 and to 70 on page 6.
            float mY = 46.6f;
            float mX = 40;
            // kName is the next position number to hand out. It starts at 45 for the taxpayer grid
            // on page 2.
            int kName = 45;
            // cell indexes mVisible and is advanced by AddTable, five entries per row.
            int cell = 0;
            float x1, x2;
            float wdth = 180.0f;

            // y = 534 is the top of the taxpayer grid on page 2.
            float y = 534f;

            // There are five entries per grid row and ten rows. 0 means no cell, 1 a cell in its
            // own row, and 2 a cell drawn one row lower. Through AddTable this gives 45 to 49,
            // then 50, 51 and 52, then 53 to 57, 58 alone, rows 59 to 83, and finally 84 to 87.
            int[] mVisible = { 1, 1, 1, 1, 1, 1, 0, 1, 0, 1, 2, 2, 1, 2, 2, 
                               0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 
                               1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
                               1, 1, 1, 0, 1, };
            #region Strona 1
            // x1 and x2 are the left edges of the taxpayer and spouse columns. Pages 1 and 2 use
            // literal rectangles, so these first matter on page 3.
            x1 = 715;
            x2 = 911;
            wdth = 180.0f;
            Page pTmp;
            PageField f;

            pTmp = new Page(this, pageCnt++);
            
            // Fields 1, 2 and 5 carry Tag strings. GetPodatnikNip and GetPodatnikYear read fields
            // 1 and 5 back by position.
            f = pTmp.AddNipField("1", new System.Drawing.Rectangle(97, 93, 320, 26));
            f.Tag = "Podatnik.Nip";
            f = pTmp.AddNipField("2", new System.Drawing.Rectangle(508, 93, 320, 26));
            f.Tag = "Malzonek.Nip";
            f = pTmp.AddYearField("5", new System.Drawing.Rectangle(565, 275, 112, 26));
            f.Tag = "Tax.Year";

            // These are the four filing-mode boxes. Validate keeps only one set, and 6.1 alone
            // selects individual tax.
            f = pTmp.AddCheckedField("6.1", new System.Drawing.Rectangle(116, 514, 15, 15));
            f = pTmp.AddCheckedField("6.2", new System.Drawing.Rectangle(283, 513, 15, 15));
            f = pTmp.AddCheckedField("6.3", new System.Drawing.Rectangle(586, 513, 15, 15));
            f = pTmp.AddCheckedField("6.4", new System.Drawing.Rectangle(873, 514, 15, 15));

            f = pTmp.AddCheckedField("7", new System.Drawing.Rectangle(116, 567, 15, 15));
            f = pTmp.AddCheckedField("8", new System.Drawing.Rectangle(116, 593, 15, 15));

            // Field 9 has to stay a US field, because GetUSAccount casts it to PageUSField.
            f = pTmp.AddUSField("9", new System.Drawing.Rectangle(103, 727, 990, 26));
            
            
            f = pTmp.AddCheckedField("10.1", new System.Drawing.Rectangle(430, 776, 15, 15));
            // A new document starts with 10.1 checked. IsKorekta reports true only when 10.2 is
            // checked.
            f.SetValue(true);
            f = pTmp.AddCheckedField("10.2", new System.Drawing.Rectangle(614, 776, 15, 15));

            // Taxpayer data starts at 11 and spouse data at 25. GetPodatnikLongName and
            // GetPodatnikShortName pass 11, and GetPodatnikPesel reads 14 inside the taxpayer
            // block.
            AddPodatnikData(pTmp, "Podatnik", 11, 106, 912, mY);
            AddPodatnikData(pTmp, "Malzonek", 25, 106, 1190, mY);
            pTmp.ImageName = "Png\\pit-36-2008_1.png";
            this.m_pages.Add(pTmp);
            #endregion

            #region Strona 2
            pTmp = new Page(this, pageCnt++);
            
            // 39 to 42 are taxpayer boxes and the a-variants are their spouse counterparts.
            // EnableMalzonek locks only the a-variants.
            f = pTmp.AddCheckedField("39", new System.Drawing.Rectangle(124, 149, 15, 15));
            f = pTmp.AddCheckedField("39a", new System.Drawing.Rectangle(215, 149, 15, 15));
            f = pTmp.AddCheckedField("40", new System.Drawing.Rectangle(124, 179, 15, 15));
            f = pTmp.AddCheckedField("40a", new System.Drawing.Rectangle(215, 179, 15, 15));
            f = pTmp.AddCheckedField("41", new System.Drawing.Rectangle(124, 208, 15, 15));
            f = pTmp.AddCheckedField("41a", new System.Drawing.Rectangle(215, 207, 15, 15));
            f = pTmp.AddCheckedField("42", new System.Drawing.Rectangle(124, 234, 15, 15));
            f = pTmp.AddCheckedField("42a", new System.Drawing.Rectangle(215, 234, 15, 15));
            // 43 and 44 hold the years that DisplayWarningMessages checks. Validate makes each one
            // read-only while its box, 42 or 42a, is clear.
            f = pTmp.AddYearField("43", new System.Drawing.Rectangle(283, 300, 120, 26));
            f = pTmp.AddYearField("44", new System.Drawing.Rectangle(811, 300, 120, 26));
            // mVisible has 43 non-zero cells, so this block creates fields 45..87 and leaves kName
            // at 88.
            AddTable(pTmp, ref kName, ref cell, y, mY, mVisible);

            // The spouse block reuses the same pattern, so it creates 88..130. The next page then
            // starts exactly at 131.
            kName = 88;
            // AddTable left cell at 50, past the end of mVisible, so it must go back to 0 before
            // the pattern can be read again.
            cell = 0;
            // y = 1090 is the top of the spouse grid, lower on the same page.
            y = 1090;
			AddTable(pTmp, ref kName, ref cell, y, mY, mVisible);

            pTmp.ImageName = "Png\\pit-36-2008_2.png";
            this.m_pages.Add(pTmp);
            #endregion

 
            #region Strona 3
            pTmp = new Page(this, pageCnt++);
            
            // Numbering goes on from 131 through pages 3 to 6 without a break. Adding or removing
            // a field here shifts every later position number that Validate uses.
            kName = 131;
			y = 140;
            // The full-width field runs from the left column to the right edge of the second
            // column: 911 + 180 - 715 = 376.
            float wdthFull = x2 + wdth - x1;
            // 131 and 132 are the first pair. On pages 3 and 4, the x1 column holds the taxpayer
            // value and the x2 column the spouse value.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			// Jumps to fixed y values skip printed rows that have no field. 135 and 136 start
			// here.
			y = 325;
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			// This field is named by text, not by number, so it does not use up a kName value.
			f = pTmp.AddTextField("Straty z lat ubiegłych", new System.Drawing.RectangleF(103, 371, 600, 26));
            y += mY;
			// These are 137 and 138, which DisplayWarningMessages checks to require the
			// loss-sources text above them.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// These are 139 and 140, which Validate caps against 143 and 144 before deductions.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y += mY;
            // These are 141 and 142, which are capped by 139 and 140.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y += mY;
            // These are 143 and 144, computed in Validate.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y = 603;
			// These are 145 and 146, capped by 143 and 144.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// 147 is a single full-width field that both persons share in the 151 and 167
			// formulas.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			// These are 148 and 149. Both are subtracted from the combined base.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// 150 is the typed amount whose usable part Validate puts in 151.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			
			y += 2 * mY;
			// 151 and 152 follow on the next two rows. Both are read-only results.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
            // These are 153 and 154, subtracted from the base in 167.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y = 1067f;
			// 155 to 162 follow in four pairs. 157 and 158 are added back in 167.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y = 1253f;
			// These are 163 and 164.
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y = 1296.3f;
			// These are 165 and 166.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y = 1389f;
			// 167 is the combined tax base.
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			// 168 and 169 are read-only, and UpdateFromChilds fills them from PIT_ZG position 27.
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// 170 holds the base the scale is applied to: all of 167, or half of it under joint
			// filing.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
	
            pTmp.ImageName = "Png\\pit-36-2008_3.png";
            this.m_pages.Add(pTmp);
            #endregion

            #region Strona 4
            pTmp = new Page(this, pageCnt++);

            // Page 4 uses narrower columns at 711 and 904, each 176 wide. mY stays 46.6.
            x1 = 711;
            x2 = 904;
            y = 139;
            wdth = 176;
            // Page 4 has different columns: 904 + 176 - 711 = 369.
            wdthFull = x2 + wdth - x1;
			// These are 171 and 172, full width.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			// These are 173 and 174, the foreign-tax deductions that UpdateFromChilds writes.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// This is 175, the tax that 176 to 183 are limited against.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y = 371;
            // 176 to 181 follow as three pairs, with the spouse values in the second column.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// 182, 183 and 184 follow at full width.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y = 697;
			// This is 185, the tax left after all reductions.
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
            // These are 186 and 187, added into 188.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			// This is 188. Its short style matches 170 and 192.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			// 189, 190 and 191 follow on the next rows.
			f = pTmp.AddCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y = 1021;
			// This is 192, subtracted in 207.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
			y += mY;
            // 193 to 196 follow as two pairs.
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
            y += mY;
            // These are 197 and 198, the bounds for 199 and 200.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
            // These are 199 and 200.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y = 1339;
			// These are 201 and 202.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += 2 * mY;
			// 203 and 204 sit two rows lower.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));			
			y += mY;
			// 205 and 206 each sit alone in the second column, on their own rows.
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
                    			
			pTmp.ImageName = "Png\\pit-36-2008_4.png";
            this.m_pages.Add(pTmp);
            #endregion

            #region Strona 5
            pTmp = new Page(this, pageCnt++);

            // 207 (tax to pay) and 208 (overpayment) head the page, above the grid.
            y = 139;
            // This is 207; 208 goes on the next row.
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));
            y += mY;
            f = pTmp.AddCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdthFull, 26));

			// This grid has six columns 139.5 apart from 271: 271, 410.5, 550, 689.5, 829 and
			// 968.5. Its rows come in pairs, with 209 to 220 for the taxpayer, 221 to 232 for the
			// spouse, and so on, as EnableMalzonek expects.
			y = 260;
			mX = 139.5f;
			mY = 94;
			x1 = 271;
			x2 = x1 + mX;
			float x3 = x2 + mX;
			float x4 = x3 + mX;
			float x5 = x4 + mX;
			float x6 = x5 + mX;
			wdth = 112;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 491;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 771;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 997;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));

			// The last two rows on this page use a grid moved left to 255 and carry 257 to 268.
			x1 = 255;
			x2 = x1 + mX;
			x3 = x2 + mX;
			x4 = x3 + mX;
			x5 = x4 + mX;
			// The last column is shifted 13 more units than the regular 139.5 step.
			x6 = x5 + mX + 13;
			wdth = 112;
			y = 1281;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
            // The fifth column is widened to 119 for this single field and set back to 112 before
            // the sixth.
            wdth = 119;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
            // The second row widens its fifth field to 122 instead.
            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
            
            pTmp.ImageName = "Png\\pit-36-2008_5.png";
            this.m_pages.Add(pTmp);
            #endregion

            #region Strona 6
            pTmp = new Page(this, pageCnt++);
			
			// Page 6 carries 269 to 304 in the same six-column layout from x = 250. The sixth
			// column sits at 250 + 5 * 139.5 + 13 = 960.5.
			y = 163f;
			mX = 139.5f;
			mY = 70;
			x1 = 250;
			x2 = x1 + mX;
			x3 = x2 + mX;
			x4 = x3 + mX;
			x5 = x4 + mX;
			x6 = x5 + mX + 13;
			wdth = 112;

			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 348;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 533;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y += mY;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

            wdth = 122;
			f = pTmp.AddShortCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
            wdth = 112;
            f = pTmp.AddShortCurrencyField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			y = 702f;
			x1 = 100f;
            // 305 is the OPP field. Its attribute and choices come from OppSettings.
            PageField oppField = pTmp.AddOppField(string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, 980, 26), OppSettings.GetOppAttribute(),
                                     OppSettings.GetOpp(), "Opp", "Krs");            
			y = 747f;
			// 306 is the KRS text field. It is linked to the OPP field below.
			f = pTmp.AddTextField( string.Format("{0}", kName++), new System.Drawing.RectangleF(x1, y, 370, 26));
            Document.SetKrsRegex(f);   
            // The KRS field can be edited only when the OPP settings carry the Editable flag.
            if ((OppSettings.GetOppAttribute() & PageOppField.OppAttribute.Editable) != PageOppField.OppAttribute.Editable)
            {
                f.Attribute = Field.FieldAttribute.ReadOnly;
            }
            // Only a PageOppField can be linked to the KRS field. For any other type the link is
            // skipped.
            if (oppField.GetType() == typeof(PageOppField))
            {
                PageOppField krsOppField = (PageOppField)oppField;
                krsOppField.SetKrsField(f);
            }
			// 307 is read-only, because Validate writes CalcOPPValue of 188 into it.
			f = pTmp.AddCurrencyField( string.Format("{0}",kName++), new System.Drawing.RectangleF(902, y, 170, 26));
            f.Attribute = Field.FieldAttribute.ReadOnly;
			y = 864;
			// 308 is free text, followed by the OPP detail field 309 and checkbox 310.
			f = pTmp.AddTextField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, 980, 68));
			y = 952;
			f = pTmp.AddOppField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, 830, 26), OppSettings.GetOppTargetDetailAttribute(),
						OppSettings.GetOppTargetDetail(), "", "");
			f = pTmp.AddCheckedField(string.Format("{0}", kName++), new System.Drawing.Rectangle(1010, 963, 15, 15));

			mX = 125;
			x2 = x1 + mX;
			x3 = x2 + mX;
			x4 = x3 + mX;
			x5 = x4 + mX;
			x6 = x5 + mX;
			float x7 = x6 + mX;
			float x8 = x7 + mX;
			wdth = 112;
			y = 1070;
			// 311 to 318 receive the schedule counts from SetFieldChildCount in Validate, in the
			// same order as the calls there.
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x5, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x6, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x7, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x8, y, wdth, 26));

			x2 = 291;
			x3 = 541;
			x4 = 905;
			y = 1161;
			wdth = 80;
			// 319 to 322 follow on one row, and 319 holds the NIP_1 and NIP_3 count.
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x1, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x2, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x3, y, wdth, 26));
			f = pTmp.AddNumberField( string.Format("{0}",kName++), new System.Drawing.RectangleF(x4, y, wdth, 26));

			// 323.x and 324.x are named directly, so kName is no longer used after 322.
			f = pTmp.AddCheckedField("323.1", new System.Drawing.Rectangle(142, 1214, 15, 15));
			f = pTmp.AddCheckedField("323.2", new System.Drawing.Rectangle(286, 1214, 15, 15));
			f = pTmp.AddCheckedField("324.1", new System.Drawing.Rectangle(555, 1214, 15, 15));
			f = pTmp.AddCheckedField("324.2", new System.Drawing.Rectangle(757, 1214, 15, 15));
			f = pTmp.AddCheckedField("324.3", new System.Drawing.Rectangle(938, 1214, 15, 15));
			y = 1261;
			// Field 325 is named explicitly, not taken from kName.
			f = pTmp.AddTextField( "325", new System.Drawing.RectangleF(x1, y, 980, 68));

            pTmp.ImageName = "Png\\pit-36-2008_6.png";
            this.m_pages.Add(pTmp);
            #endregion
            // Fields are marked read-only once all pages exist. These are the ones filled from
            // schedules or computed in Validate.
            SetFieldAttribute(53, 57, PageField.FieldAttribute.ReadOnly);
            SetFieldAttribute(96, 100, PageField.FieldAttribute.ReadOnly);
            // Each listed position is either summed from schedules or written by Validate, so a
            // typed value would be replaced on the next pass.
            SetReadOnlyFieldAttribute(new string[] { "58", "101", "84", "85", "86", "87",
                                         "127", "128", "129", "130", "143", "144", "151",
                                         "152", "167", "168", "169", "170", "171", "173",
                                         "174", "183", "184", "185", "188", "189", "190",
                                         "191", "203", "204", "205", "206", "207", "208"});
            // These fields hold the schedule counts that Validate writes.
            SetFieldAttribute(311, 318, PageField.FieldAttribute.ReadOnly);
            // This runs last, after every page and attribute has been set up.
            PreventChangePodatnikOrder();
        }

		/// <summary>
		/// Adds one 10-row by 5-column block of currency fields. bVisible must hold at least cell +
		/// 50 entries. A zero skips that cell, and then no name is used up. A value v &gt; 0
		/// creates the field and moves it down (v - 1) rows.
		/// </summary>
		static private void AddTable(Page p, ref int kName, ref int cell, 
			float y, float cy, int[] bVisible)
		{						
            // Each row reads exactly five bVisible entries, so cell moves forward by 50 per call.
            // The caller must reset cell to 0 before the next block.
            for (int i = 0; i < 10; i++)
			{
                PageField f;
                string fieldName = "";
                float y1, y2, y3, y4, y5;
                // cell++ reads the current entry and moves past it, so bVisible[cell - 1] inside
                // the block is that same entry.
                if (bVisible[cell++] > 0)
                {
                    fieldName = string.Format("{0}", kName++);					
                    // With y = 534, cy = 46.6, row i = 3 and v = 2, the field sits at 534 + 46.6 *
                    // 4 = 720.4, truncated to 720. That is one row lower than a v = 1 cell.
                    y1 = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    // The columns start at 334, 487, 640, 793 and 947, each 142 wide. The float y
                    // is truncated to int for the Rectangle.
                    f = p.AddCurrencyField(fieldName, new System.Drawing.Rectangle(334, (int)y1, 142, 26));
                }
                if (bVisible[cell++] > 0)
                {
                    fieldName = string.Format("{0}", kName++);
                    y2 = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    f = p.AddCurrencyField(fieldName, new System.Drawing.Rectangle(487, (int)y2, 142, 26));
                }
                if (bVisible[cell++] > 0)
                {
                    fieldName = string.Format("{0}", kName++);
                    y3 = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    f = p.AddCurrencyField(fieldName, new System.Drawing.Rectangle(640, (int)y3, 142, 26));
                    // The third and fourth columns are always read-only because Validate fills
                    // them in.
                    f.Attribute = PageField.FieldAttribute.ReadOnly;
                }
                if (bVisible[cell++] > 0)
                {
                    fieldName = string.Format("{0}", kName++);
                    y4 = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    f = p.AddCurrencyField(fieldName, new System.Drawing.Rectangle(793, (int)y4, 142, 26));
                    f.Attribute = PageField.FieldAttribute.ReadOnly;
                }
                if (bVisible[cell++] > 0)
                {
                    fieldName = string.Format("{0}", kName++);
                    y5 = y + (cy * i) + (cy * (bVisible[cell - 1] - 1));
                    // The fifth column uses the short currency style and stays editable, unlike
                    // the third and fourth.
                    f = p.AddShortCurrencyField(fieldName, new System.Drawing.Rectangle(947, (int)y5, 142, 26));
                }
			}
		}
        public override string GetUSAccount()
        {
            // The cast needs field 9 to be the PageUSField created by AddUSField.
            PageUSField p = (PageUSField)GetField("9");
            // The account number comes from the US field itself, not from the field's displayed
            // Value.
            return p.GetAccountNumber();
        }
        public override string GetUSName()
        {
            return GetField("9").Value.ToString();
        }
        public override string GetTax()
        {
            // 207 is written by Validate, so the result reflects the most recent validation.
            return GetField("207").Value.ToString();
        }
        public override string GetPodatnikNip()
        {
            // Field 1 is the taxpayer NIP created on page 1.
            return GetField("1").Value.ToString();
        }
        public override string GetPodatnikYear()
        {
            // Field 5 is the year field tagged Tax.Year.
            return GetField("5").Value.ToString();
        }
        public override string GetPodatnikLongName()
        {
            // 11 is the first taxpayer data position passed to AddPodatnikData.
            return GetPodatnikLongName(11);
        }
        public override string GetPodatnikShortName()
        {
            return GetPodatnikShortName(11);
        }
        public override string GetPodatnikPesel()
        {
            // 14 lies inside the taxpayer data block that starts at 11.
            return GetField("14").Value.ToString();
        }
        public override bool IsKorekta()
        {
            // Validate keeps 10.1 and 10.2 exclusive, and a new document starts on 10.1, so this
            // is false until 10.2 is chosen.
            return (bool)GetField("10.2").Value;
        }
	}
}
