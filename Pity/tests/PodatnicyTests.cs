/*
 * Checks the taxpayer registry, Podatnicy.xml in the data folder, through saving statements, the
 * taxpayers window, the taxpayer editor and the button that copies a taxpayer into the open
 * statement. The constructor loads ApplicationOptions to find the data folder, keeps the existing
 * registry's text and deletes the file, so each test starts with no registry; Dispose deletes
 * whatever the test wrote, writes the kept text back and removes the podatnicy_test_*.pit files.
 * Statements are saved through SaveNewPit37, and the registry is read back with ReadRegistry after
 * each action.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pity.Dialogs;
using Pity.Options;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The taxpayer registry (Podatnicy.xml in the data folder): what saving registers, the
    /// taxpayers window, the taxpayer editor and inserting a taxpayer into a statement.
    /// </summary>
    public class PodatnicyTests : PityTest, IDisposable
    {
        private const string Pesel = "44051401458";
        private readonly string m_folder;
        private readonly string m_file;
        private readonly string m_oldRegistry;

        public PodatnicyTests()
        {
            ApplicationOptions options = new ApplicationOptions();
            options.Load();
            m_folder = options.Data.DataFolder;
            m_file = Path.Combine(m_folder, "Podatnicy.xml");
            Directory.CreateDirectory(m_folder);
            if (File.Exists(m_file))
            {
                m_oldRegistry = File.ReadAllText(m_file);
                // Deleted after it is read, so the tests cannot mix their rows with existing ones.
                File.Delete(m_file);
            }
        }

        public void Dispose()
        {
            // File.Delete does not throw when the test wrote no registry.
            File.Delete(m_file);
            if (m_oldRegistry != null)
                File.WriteAllText(m_file, m_oldRegistry);
            foreach (string f in Directory.GetFiles(m_folder, "podatnicy_test_*.pit"))
                File.Delete(f);
        }

        private string SaveNewPit37(string name)
        {
            Documents docs = NewStatement(DocType.PIT_37_Document);
            docs.DocItems[0].GetTagField("Podatnik.Name").SetValue("KOWALSKI");
            docs.DocItems[0].GetTagField("Podatnik.Pesel").SetValue(Pesel);
            string path = Path.Combine(m_folder, "podatnicy_test_" + name + ".pit");
            // Saving is what adds the taxpayer and the statement to the registry.
            docs.Save(path);
            return path;
        }

        private static DataSetPodatnik ReadRegistry()
        {
            DataSetPodatnik data = new DataSetPodatnik();
            DataSetFile.ReadData(data, "Podatnicy.xml");
            return data;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; the control name must exist, or indexing the empty
            // result throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SavedStatementShowsItsTaxpayerAndTheStatementInTheWindow()
        {
            string path = SaveNewPit37("a");

            using (PodatnicyForm form = new PodatnicyForm(null))
            {
                form.Show();
                ListView podatnicy = Find<ListView>(form, "m_listViewPodatnicy");
                ListView zeznania = Find<ListView>(form, "m_listViewZeznania");
                Assert.Single(podatnicy.Items);
                // SubItems[2] holds the PESEL of the only taxpayer.
                Assert.Equal(Pesel, podatnicy.Items[0].SubItems[2].Text);
                Assert.Single(zeznania.Items);
                Assert.Equal("PIT-37", zeznania.Items[0].SubItems[2].Text);
                // The statement row shows the form type in SubItems[2] and the saved path in
                // SubItems[3].
                Assert.Equal(path, zeznania.Items[0].SubItems[3].Text);
            }
        }

        [Fact]
        public void NewTaxpayerTypedIntoTheDialogIsRegisteredAfterABadPeselIsRefused()
        {
            DataSetPodatnik data = new DataSetPodatnik();
            using (PodatnikExEditDialog dlg = new PodatnikExEditDialog())
            {
                dlg.SetPodatnikRow(data.Podatnik.NewPodatnikRow());
                dlg.Show();
                Find<TextBox>(dlg, "nameTextBox").Text = "Nowak";
                TextBox pesel = Find<TextBox>(dlg, "peselTextBox");
                pesel.Select();
                pesel.Text = "85010112346";
                ((Button)dlg.AcceptButton).PerformClick();
                // The first PESEL is refused, so nothing has been written to the registry yet.
                Assert.False(File.Exists(m_file));

                pesel.Text = "85010112345";
                ((Button)dlg.AcceptButton).PerformClick();
                // The second PESEL is accepted and the dialog closes with OK.
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }

            DataSetPodatnik.PodatnikRow row = (DataSetPodatnik.PodatnikRow)ReadRegistry().Podatnik.Rows[0];
            Assert.Equal("Nowak", row.Name);
            Assert.Equal("85010112345", row.Pesel);
            // The country was never typed, so "Polska" is filled in by the dialog.
            Assert.Equal("Polska", row.Country);
        }

        [Fact]
        public void InsertAsSpouseFillsTheSpouseBlockOfANewPit37()
        {
            DataSetPodatnik data = new DataSetPodatnik();
            DataSetPodatnik.PodatnikRow row = data.Podatnik.NewPodatnikRow();
            row.Name = "NOWAK";
            row.Pesel = "85010112345";
            row.City = "WARSZAWA";
            data.Podatnik.AddPodatnikRow(row);
            // A registry with one taxpayer, written before the window opens so that the window
            // lists it.
            DataSetFile.WriteData(data, "Podatnicy.xml");

            FormMain main = new FormMain();
            try
            {
                main.Show();
                Document doc = main.NewStatement(DocType.PIT_37_Document);
                using (PodatnicyForm form = new PodatnicyForm(main))
                {
                    form.Show();
                    // m_buttonMalzonek copies the selected taxpayer into the spouse block of the
                    // main window's current statement.
                    Find<Button>(form, "m_buttonMalzonek").PerformClick();
                }

                Assert.Equal("NOWAK", doc.GetTagField("Malzonek.Name").Value);
                Assert.Equal("85010112345", doc.GetTagField("Malzonek.Pesel").Value);
                Assert.Equal("WARSZAWA", doc.GetTagField("Malzonek.City").Value);
                // The taxpayer block stays empty, so the copy went only to the spouse.
                Assert.Equal("", doc.GetTagField("Podatnik.Pesel").Value);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void SavingRegistersAPeselOnceAndReplacesTheRowOfTheSamePath()
        {
            string path = SaveNewPit37("a");
            // Saving the same path again must replace that path's statement row instead of adding
            // another.
            SaveNewPit37("a");
            SaveNewPit37("b");

            DataSetPodatnik data = ReadRegistry();
            // Three saves with one PESEL register one taxpayer and two statements, one for each
            // path.
            Assert.Single(data.Podatnik.Rows);
            Assert.Equal(2, data.Zeznanie.Rows.Count);
            Assert.Single(data.Zeznanie.Select("Path = '" + path + "'"));
            Assert.Equal(2, data.ZeznanieDetail.Rows.Count);
        }
    }
}
