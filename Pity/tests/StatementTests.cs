/*
 * Tests the main forms: typed values refused with their messages, an organisation chosen into the
 * KRS box, computed boxes of PIT-37, PIT-38 and PIT-39, the tax scale, Check, and save and open.
 * Each test gets a fresh instance with its own temp path, and Dispose deletes that file and the
 * taxpayer registry beside the program, so no run sees another's registry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The main forms: typing with checks, computed boxes, check, save and open.
    /// </summary>
    public class StatementTests : PityTest, IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps parallel or repeated runs from sharing a file.
        /// </summary>
        private readonly string m_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pit");
        private readonly string m_registry = Path.Combine(Document.GetPathToSoftware(), "Data", "Podatnicy.xml");

        public void Dispose()
        {
            File.Delete(m_path);
            File.Delete(m_registry);
        }

        [Theory]
        [InlineData("14", "44051401459", "Wpisany numer PESEL jest nieprawidłowy", "44051401458")]
        [InlineData("13", "1-2-1980", "Wpisz datę dd-mm-rrrr", "15-03-1980")]
        public void TypedValueIsRefusedWithItsMessage(string box, string wrong, string message, string right)
        {
            FormMain form = new FormMain();
            try
            {
                form.Show();
                Document doc = form.NewStatement(DocType.PIT_37_Document);
                PageField field = doc.GetField(box);
                PagePanel panel = field.Panel;

                // Called as here, with the field's index and null, it opens the field's edit
                // control.
                panel.EditField(FieldIndex(doc, field), null);
                field.EditControl.Text = wrong;
                // Called with -1 and the field, it commits the typed text; a refused value throws
                // with the user's message.
                Exception ex = Assert.Throws<Exception>(() => panel.EditField(-1, field));

                Assert.Equal(message, ex.Message);
                // A refused value leaves the box empty instead of storing the wrong text.
                Assert.Equal("", field.Value);

                field.EditControl.Text = right;
                panel.EditField(-1, field);
                panel.Refresh();
                Assert.Equal(right, field.Value);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ChosenOrganisationFillsTheKrsBox()
        {
            FormMain form = new FormMain();
            try
            {
                form.Show();
                Document doc = form.NewStatement(DocType.PIT_37_Document);
                PageOppField opp = (PageOppField)doc.GetField("124");
                ComboBox combo = (ComboBox)opp.EditControl;

                // The combo box is opened first, so the selection below goes to a live edit
                // control.
                opp.EditField(opp.Panel.ScaleFactor);
                combo.SelectedIndex = 1;
                opp.UpdateField();

                // The organisation name is stored in capitals, and its KRS number goes into box
                // 125.
                Assert.Equal(OppSettings.GetOpp()[1].Opp.ToUpper(), opp.Value);
                Assert.Equal(OppSettings.GetOpp()[1].Krs, doc.GetField("125").Value);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Searches only the first page and returns -1 when the field is not there, so only
        /// first-page boxes can be used with it.
        /// </summary>
        private static int FieldIndex(Document doc, PageField f)
        {
            for (int i = 0; i < doc.Pages[0].GetFieldCount(); ++i)
            {
                if (doc.Pages[0].GetField(i) == f)
                    return i;
            }
            return -1;
        }

        [Fact]
        public void Pit37ComputesIncomeTaxAndAmountDue()
        {
            Document doc = NewStatement(DocType.PIT_37_Document).DocItems[0];
            // Box 6.1 is a check box, so it takes a bool and not text.
            doc.GetField("6.1").SetValue(true);
            doc.GetField("39").SetValue("60000,50");
            doc.GetField("40").SetValue("1335,00");
            doc.GetField("43").SetValue("9000,00");
            doc.GetField("93").SetValue("8226,00");
            doc.GetField("110").SetValue("4000,00");
            // Passing the last changed field recomputes the boxes that follow from it.
            doc.Validate(doc.GetField("110"));

            // Income in box 41 is 60000,50 minus 1335,00 = 58665,50.
            Assert.Equal(58665.5, doc["41"]);
            // The tax base and the tax due are in whole złoty, 50 gr and more rounded up.
            Assert.Equal(50440.0, doc["106"]);
            Assert.Equal(8523.18, doc["107"]);
            // 8523,18 minus the 4000,00 in box 110 is 4523,18, kept as whole złoty 4523.
            Assert.Equal(4523.0, doc["120"]);
            Assert.Equal(4477.0, doc["123"]);
            // 1% of the tax, rounded down to full 10 groszy.
            Assert.Equal(45.2, doc["126"]);
        }

        [Fact]
        public void Pit38GivesTheOverpaidForeignTaxTo43()
        {
            Document doc = NewStatement(DocType.PIT_38_Document).DocItems[0];
            doc.GetField("39").SetValue("1000");
            doc.GetField("40").SetValue("300");
            doc.GetField("41").SetValue("900");
            doc.Validate(null);

            // Boxes 42 to 45 are compared in one array, so a single failure shows all four values.
            Assert.Equal(new double[] { 0, 200, 0, 200 }, new[] { doc["42"], doc["43"], doc["44"], doc["45"] });
        }

        [Fact]
        public void Pit39TakesBox33AsTypedUpToBox32()
        {
            Document doc = NewStatement(DocType.PIT_39_Document).DocItems[0];
            doc.GetField("32").SetValue("1000");
            doc.GetField("33").SetValue("300");
            doc.Validate(null);

            // Box 33 stays a normal typed box and is not turned into a computed one.
            Assert.Equal(Field.FieldAttribute.Normal, doc.GetField("33").Attribute);
            // Box 35 is box 32 minus box 33: 1000 minus 300 = 700.
            Assert.Equal(700.0, doc["35"]);
        }

        [Fact]
        public void TaxScaleOf2009()
        {
            // Expected tax for four incomes, the first low enough to pay none.
            Assert.Equal(0.0, Document.CalcTax(3000));
            Assert.Equal(4843.98, Document.CalcTax(30000));
            Assert.Equal(14839.02, Document.CalcTax(85528));
            Assert.Equal(18039.02, Document.CalcTax(95528));
        }

        [Fact]
        public void CheckListsTheEmptyRequiredPesel()
        {
            FormMain form = new FormMain();
            Program.m_formMain = form;
            try
            {
                form.NewStatement(DocType.PIT_37_Document);
                form.CheckStatement();

                bool found = false;
                foreach (ListViewItem item in form.MessagesView.Items)
                    found |= item.SubItems[1].Text == "14" && item.SubItems[3].Text == "Wpisz PESEL";
                Assert.True(found);
            }
            finally
            {
                Program.m_formMain = null;
                form.Dispose();
            }
        }

        [Fact]
        public void SavedStatementOpensWithTheSameValues()
        {
            Documents docs = NewStatement(DocType.PIT_37_Document);
            Document doc = docs.DocItems[0];
            doc.GetField("14").SetValue("44051401458");
            doc.GetField("11").SetValue("Kowalski");
            doc.GetField("6.1").SetValue(true);
            doc.GetField("39").SetValue("12345,67");
            // Values are recomputed before saving, so box 107 holds a computed amount to compare
            // after opening.
            doc.Validate(null);
            docs.Save(m_path);

            Documents opened = new Documents();
            opened.Open(m_path);
            Document again = opened.DocItems[0];

            Assert.Equal(12345.67, again["39"]);
            Assert.Equal(doc["107"], again["107"]);
            Assert.Equal("KOWALSKI", again.GetField("11").Value);
            Assert.True((bool)again.GetField("6.1").Value);
            // A save with a PESEL also adds the taxpayer to the registry.
            Assert.Contains("44051401458", File.ReadAllText(m_registry));
        }

        [Fact]
        public void SaveWithoutPeselIsRefusedButWritesTheFile()
        {
            Documents docs = NewStatement(DocType.PIT_37_Document);

            // A statement without a PESEL still writes the file, but the save throws and the
            // registry is not written.
            Exception ex = Assert.Throws<Exception>(() => docs.Save(m_path));

            Assert.Equal("Proszę wpisać na głównym formularzu PESEL Podatnika", ex.Message);
            Assert.True(File.Exists(m_path));
            Assert.False(File.Exists(m_registry));
        }
    }
}
