/*
 * Drives the main window the way its attachment menu does and checks that each attachment's boxes
 * flow into the right boxes and counters of its master statement. The constructor points
 * Program.m_formMain at a fresh, shown FormMain, so code that reaches the main window through
 * Program uses this form; Dispose clears it and closes the form. xUnit builds a new instance for
 * every test, so each test starts from an empty window. Amounts are typed through Enter, which
 * runs the form's Validate after each value, and the tests then read the master's recomputed
 * boxes. Removing attachments, copying the person's name and PESEL into new attachments, and
 * saving and reopening are checked against the same sums.
 */
using System;
using System.IO;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// Attachments added and removed through the main window, as its Załączniki menu does.
    /// </summary>
    public class AttachmentTests : PityTest, IDisposable
    {
        private readonly FormMain m_form = new FormMain();

        public AttachmentTests()
        {
            // Set before Show, so anything the form reaches through Program during start-up
            // already finds this instance.
            Program.m_formMain = m_form;
            m_form.Show();
        }

        public void Dispose()
        {
            // Cleared before Close, so no later test reaches a closed form through Program.
            Program.m_formMain = null;
            m_form.Close();
        }

        /// <summary>
        /// A value committed in a box: the value, then the form's own Validate.
        /// </summary>
        private static void Enter(Document doc, string name, object value)
        {
            // The value alone is not what the assertions rely on: the Validate call on the changed
            // field is what recomputes dependent boxes and the master's sums.
            doc.GetField(name).SetValue(value);
            doc.Validate(doc.GetField(name));
        }

        /// <summary>
        /// Builds a PIT-36 with a profit for the taxpayer (true) and a loss for the spouse (false).
        /// Taxpayer: 53 = 1000, 54 = 400. Spouse: 53 = 300, 54 = 500. Each PIT-B is added after the
        /// master, so it lands under the current statement.
        /// </summary>
        private Document Pit36WithTwoPitB(out Document bPodatnik, out Document bMalzonek)
        {
            Document pit36 = m_form.NewStatement(DocType.PIT_36_Document);
            bPodatnik = m_form.AddAttachment(DocType.PIT_B_Document, true);
            Enter(bPodatnik, "53", 1000.0);
            Enter(bPodatnik, "54", 400.0);
            bMalzonek = m_form.AddAttachment(DocType.PIT_B_Document, false);
            Enter(bMalzonek, "53", 300.0);
            Enter(bMalzonek, "54", 500.0);
            return pit36;
        }

        [Fact]
        public void Pit36ShowsEachPitBInItsPersonsRowsAndCountsThem()
        {
            Document b1, b2;
            Document pit36 = Pit36WithTwoPitB(out b1, out b2);

            // The most recently added attachment is the one left open in the item view.
            Assert.Same(b2, m_form.DocItemView.GetDocument());
            // Taxpayer rows: 53 = 1000 and 54 = 400 give 55 = 1000 − 400 = 600 and a zero loss in
            // 56.
            Assert.Equal(new double[] { 1000, 400, 600, 0 }, new[] { pit36["53"], pit36["54"], pit36["55"], pit36["56"] });
            // Spouse rows: 96 = 300 and 97 = 500 give no income (98 = 0) and a loss of 500 − 300 =
            // 200 in 99. Box 311 counts both PIT-B.
            Assert.Equal(new double[] { 300, 500, 0, 200 }, new[] { pit36["96"], pit36["97"], pit36["98"], pit36["99"] });
            Assert.Equal(2, pit36["311"]);
        }

        [Fact]
        public void RemovingAPitBTakesItsAmountsAndCountAwayButNeverTheMaster()
        {
            Document b1, b2;
            Document pit36 = Pit36WithTwoPitB(out b1, out b2);

            // The second call passes the master itself; the assertions below show that the list is
            // unchanged by it.
            m_form.RemoveAttachment(b2);
            m_form.RemoveAttachment(pit36);

            // Only the spouse's PIT-B is gone; the master keeps first place, ahead of the
            // taxpayer's PIT-B.
            Assert.Equal(new[] { pit36, b1 }, m_form.Documents.DocItems);
            Assert.Same(pit36, m_form.DocItemView.GetDocument());
            // The spouse's rows fall back to zero and the count to 1, while the taxpayer's 1000
            // stays.
            Assert.Equal(new double[] { 1000, 0, 0 }, new[] { pit36["53"], pit36["96"], pit36["99"] });
            Assert.Equal(1, pit36["311"]);
        }

        [Fact]
        public void PitBsOfOnePersonAddUp()
        {
            Document b1, b2;
            Document pit36 = Pit36WithTwoPitB(out b1, out b2);
            Document b3 = m_form.AddAttachment(DocType.PIT_B_Document, true);
            Enter(b3, "53", 50.0);

            // A second PIT-B for the taxpayer adds to the same row: 1000 + 50 = 1050, and the
            // count becomes 3.
            Assert.Equal(1050, pit36["53"]);
            Assert.Equal(3, pit36["311"]);
        }

        /// <summary>
        /// Each master takes its own box of each attachment it sums (for PIT-ZG its own pair of
        /// the wide boxes, 30/31 or 34/35), and counts the attachment.
        /// </summary>
        [Theory]
        [InlineData(DocType.PIT_36L_Document, DocType.PIT_ZG_Document, "30", "24", "113")]
        [InlineData(DocType.PIT_39_Document, DocType.PIT_ZG_Document, "34", "21", "58")]
        [InlineData(DocType.PIT_36L_Document, DocType.PIT_B_Document, "53", "24", "111")]
        [InlineData(DocType.PIT_28_Document, DocType.PIT_28B_Document, "92", "28", "141")]
        public void MasterTakesItsBoxOfTheAttachmentAndCountsIt(DocType master, DocType type, string box, string masterBox, string count)
        {
            Document doc = m_form.NewStatement(master);
            Document child = m_form.AddAttachment(type, true);
            // Box and box + 1 form a pair (for example 30 and 31). Only the first is expected in
            // the master; the second checks that typing the neighbour leaves that sum alone.
            Enter(child, box, 4000.0);
            Enter(child, (int.Parse(box) + 1).ToString(), 500.0);

            // The attachment's box must be editable, or Enter would not be typing into a real
            // input box.
            Assert.Equal(Field.FieldAttribute.Normal, child.GetField(box).Attribute);
            Assert.Equal(4000, doc[masterBox]);
            Assert.Equal(1, doc[count]);
        }

        [Fact]
        public void Pit36TakesTheSpousesPitZgOnceHoweverOftenItIsSummed()
        {
            // Ticking 6.2 makes it a joint statement, so the spouse's PIT-ZG (false) counts in the
            // master.
            Document pit36 = m_form.NewStatement(DocType.PIT_36_Document);
            Enter(pit36, "6.2", true);
            Document zg = m_form.AddAttachment(DocType.PIT_ZG_Document, false);
            Enter(zg, "9", 1000.0);
            Enter(zg, "12", 500.0);
            // 1000 from box 9 plus 500 from box 12 of the PIT-ZG.
            Assert.Equal(1500, pit36["169"]);

            // Joint filing: the rate is the scale tax on half of 167 + 168 + 169, taken on half of 167.
            Enter(pit36, "45", 30000.0);
            // Entering 45 recalculates the whole statement again; 169 must stay 1500 and not take
            // the PIT-ZG a second time.
            Assert.Equal(1500, pit36["169"]);
            // Expected 2 × 15000 × 0.1447 = 4341.00, compared to two decimal places.
            Assert.Equal(2 * 15000 * 0.1447, pit36["171"], 2);
        }

        [Fact]
        public void PitZTakesItsTypedBoxesAndGivesBothDifferences()
        {
            m_form.NewStatement(DocType.PIT_36_Document);
            Document z = m_form.AddAttachment(DocType.PIT_Z_Document, true);
            // These boxes are typed in by the user, so all of them must be editable.
            foreach (string box in new[] { "7", "8", "24", "25", "26", "27" })
                Assert.Equal(Field.FieldAttribute.Normal, z.GetField(box).Attribute);
            Enter(z, "7", 1000.0);
            Enter(z, "8", 400.0);
            Enter(z, "26", 800.0);
            Enter(z, "27", 300.0);
            Enter(z, "29", 500.0);

            // 9 = 1000 − 400 = 600, with no loss in 10. The other values are the form's own
            // results for 26 = 800, 27 = 300 and 29 = 500.
            Assert.Equal(new double[] { 600, 0, 1000, 0, 200, 600 }, new[] { z["9"], z["10"], z["19"], z["30"], z["31"], z["32"] });
        }

        [Fact]
        public void PitSserTakesThePercentageOfBox51()
        {
            m_form.NewStatement(DocType.PIT_36_Document);
            Document sser = m_form.AddAttachment(DocType.PIT_SSER_Document, true);
            Enter(sser, "43", 1000.0);
            Enter(sser, "53", 20.0);

            // 51 takes 1000 from box 43; 55 = 20% of 1000 = 200; 56 = 1000 − 200 = 800.
            Assert.Equal(new double[] { 1000, 200, 800 }, new[] { sser["51"], sser["55"], sser["56"] });
        }

        [Fact]
        public void Pit38ShowsThePitZgPair()
        {
            Document pit38 = m_form.NewStatement(DocType.PIT_38_Document);
            Document zg = m_form.AddAttachment(DocType.PIT_ZG_Document, true);
            Enter(zg, "32", 4000.0);
            Enter(zg, "33", 500.0);

            // The PIT-ZG pair 32/33 appears in 23 and 33 of the PIT-38, and 65 counts one PIT-ZG.
            Assert.Equal(new double[] { 4000, 500, 1 }, new[] { pit38["23"], pit38["33"], pit38["65"] });
        }

        [Fact]
        public void Pit28AddsUpItsPit28AAndPit28BAndLetsARemovedOneGo()
        {
            Document pit28 = m_form.NewStatement(DocType.PIT_28_Document);
            Document a = m_form.AddAttachment(DocType.PIT_28A_Document, true);
            Enter(a, "10", 10000.0);
            Enter(a, "16", 2000.0);
            // Each call adds a separate PIT-28B, so box 28 must sum them: 5000 + 3000 = 8000.
            Enter(m_form.AddAttachment(DocType.PIT_28B_Document, true), "92", 5000.0);
            Enter(m_form.AddAttachment(DocType.PIT_28B_Document, true), "92", 3000.0);

            // 21 and 35 come from the PIT-28A; 140 counts the PIT-28A (1) and 141 the PIT-28B (2).
            Assert.Equal(new double[] { 10000, 2000, 8000, 1, 2 }, new[] { pit28["21"], pit28["35"], pit28["28"], pit28["140"], pit28["141"] });

            m_form.RemoveAttachment(a);

            // Removing the PIT-28A zeroes its boxes and its count, while the PIT-28B total of 8000
            // stays.
            Assert.Equal(new double[] { 0, 0, 8000, 0 }, new[] { pit28["21"], pit28["35"], pit28["28"], pit28["140"] });
        }

        [Fact]
        public void RemovedPitDTakesItsDeductionBackFromThePit37()
        {
            Document pit37 = m_form.NewStatement(DocType.PIT_37_Document);
            Enter(pit37, "39", 50000.0);
            Document d = m_form.AddAttachment(DocType.PIT_D_Document, true);
            Enter(d, "32", 3000.0);

            // The deduction of 3000 shows in 101 and lowers 105 to 50000 − 3000 = 47000; 131
            // counts the PIT-D.
            Assert.Equal(new double[] { 3000, 47000, 1 }, new[] { pit37["101"], pit37["105"], pit37["131"] });

            m_form.RemoveAttachment(d);

            // Removing the PIT-D restores 105 to the full 50000.
            Assert.Equal(new double[] { 0, 50000, 0 }, new[] { pit37["101"], pit37["105"], pit37["131"] });
        }

        [Fact]
        public void AttachmentTakesTheNameAndPeselOfItsPersonFromTheMaster()
        {
            Document pit36 = m_form.NewStatement(DocType.PIT_36_Document);
            // The tags are set before the attachments exist, so the copy must happen when an
            // attachment is added.
            pit36.GetTagField("Podatnik.Pesel").SetValue("44051401458");
            pit36.GetTagField("Malzonek.Name").SetValue("NOWAK");

            Document b = m_form.AddAttachment(DocType.PIT_B_Document, true);
            Document m = m_form.AddAttachment(DocType.PIT_M_Document, false);

            // The taxpayer's PIT-B takes the taxpayer's PESEL, and the spouse's PIT-M takes the
            // spouse's name.
            Assert.Equal("44051401458", b.GetField("7").Value);
            Assert.Equal("NOWAK", m.GetField("3").Value);
        }

        [Fact]
        public void SaveAndOpenKeepTheAttachments()
        {
            Document b1, b2;
            Document pit36 = Pit36WithTwoPitB(out b1, out b2);
            pit36.GetTagField("Podatnik.Pesel").SetValue("44051401458");
            // A fixed name in the temp folder; the finally block deletes it even if saving or
            // opening throws.
            string path = Path.Combine(Path.GetTempPath(), "attachments-test.pit");
            try
            {
                m_form.SaveStatement(path);
                // A different statement is opened between save and open, so the checks below prove
                // that opening replaced it.
                m_form.NewStatement(DocType.PIT_37_Document);
                m_form.OpenStatement(path);
            }
            finally
            {
                File.Delete(path);
            }

            Document opened = m_form.Documents.DocItems[0];
            Assert.Equal(2, opened.ChildDocuments.Count);
            // The order of the attachments is kept: the second child is still the spouse's PIT-B.
            Assert.False(opened.ChildDocuments[1].Podatnik);
            Assert.Equal(300, opened.ChildDocuments[1]["53"]);
            // The master's sums are rebuilt from the reopened attachments: 1000 and 300 in their
            // rows, and 2 PIT-B counted.
            Assert.Equal(new double[] { 1000, 300, 2 }, new[] { opened["53"], opened["96"], opened["311"] });
        }
    }
}
