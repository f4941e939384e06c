/*
 * Tests the Tools, View and Help menus: the data folder chosen in Settings, reading the settings
 * and organisation files while other readers hold them open, the page-thumbnail toggle that is
 * kept for the next start, and the About box. Several tests write files beside the program or
 * change user settings, so each one saves the old state and restores it in a finally block.
 * Program.m_formMain is set while a test runs and cleared afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pity.Options;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The main window's Tools, View and Help menus.
    /// </summary>
    public class SettingsTests : PityTest
    {
        [Fact]
        public void DataFolderSetInSettingsIsWhereTheNextSaveRegistersTheTaxpayer()
        {
            // Settings and Save write these beside the exe; they are put back afterwards.
            string[] files = { Document.GetPathToSoftware() + "appData.xml", Document.GetPathToSoftware() + "AutoComplete.txt" };
            // A null entry marks a file that did not exist before, so cleanup deletes it instead
            // of writing it back.
            string[] saved = Array.ConvertAll(files, f => File.Exists(f) ? File.ReadAllText(f) : null);
            string dir = Path.Combine(Path.GetTempPath(), "pity-settings-test");
            string statement = Path.Combine(Path.GetTempPath(), "pity-settings-test.pit");
            FormMain form = new FormMain();
            // Code behind Save and the dialogs finds the window through this static, so it is set
            // before the menu is used and cleared in finally.
            Program.m_formMain = form;
            try
            {
                form.Show();
                WithDialog<SettingsDialog>(form, "m_menuToolsSettings", delegate(SettingsDialog dlg)
                {
                    // The dialog is searched recursively because the text box can sit inside a
                    // nested container.
                    dlg.Controls.Find("m_textBoxDataFolder", true)[0].Text = dir;
                    ((Button)dlg.AcceptButton).PerformClick();
                });

                Document doc = form.NewStatement(DocType.PIT_37_Document);
                doc.GetTagField("Podatnik.Pesel").SetValue("44051401458");
                form.Documents.Save(statement);

                // The taxpayer registry Podatnicy.xml must appear in the folder chosen in
                // Settings, which shows that Save used the new data folder.
                Assert.Contains("<Pesel>44051401458</Pesel>", File.ReadAllText(Path.Combine(dir, "Podatnicy.xml")));
            }
            finally
            {
                // The static is cleared first, so closing the form leaves no reference to a closed
                // window for later tests.
                Program.m_formMain = null;
                form.Close();
                for (int i = 0; i < files.Length; ++i)
                {
                    if (saved[i] == null)
                        File.Delete(files[i]);
                    else
                        File.WriteAllText(files[i], saved[i]);
                }
                // The recursive delete also removes the registry written by Save.
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
                File.Delete(statement);
            }
        }

        /// <summary>
        /// The program folder may be read-only for the user. A reader holding the files open keeps
        /// writers out the same way, so the settings and the organisations must be read without
        /// asking to write.
        /// </summary>
        [Fact]
        public void SettingsAndOrganisationsAreReadWithoutWriteAccess()
        {
            string options = Document.GetPathToSoftware() + "appData.xml";
            string saved = File.Exists(options) ? File.ReadAllText(options) : null;
            try
            {
                ApplicationOptions written = new ApplicationOptions();
                written.Data.DataFolder = "/tmp/pity-read-only";
                // The options file is written first, so there is known content to read back.
                written.Save();

                ApplicationOptions read = new ApplicationOptions();
                // Both files are opened with FileShare.Read only, so any later open that asks for
                // write access is refused and Load or GetOppSettings would throw.
                using (new FileStream(options, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (new FileStream(Path.Combine(Document.GetPathToSoftware(), "opp", "opp.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    read.Load();
                    OppSettings.GetOppSettings();
                }

                // The folder comes back with a trailing slash, so the read keeps folder paths in
                // that form.
                Assert.Equal("/tmp/pity-read-only/", read.Data.DataFolder);
                // The shipped organisation file is expected to list three organisations.
                Assert.Equal(3, OppSettings.GetOpp().Count);
            }
            finally
            {
                if (saved == null)
                    File.Delete(options);
                else
                    File.WriteAllText(options, saved);
            }
        }

        [Fact]
        public void ViewToggleHidesThePageThumbsAndIsKeptForTheNextStart()
        {
            FormMain form = new FormMain();
            FormMain next = null;
            Program.m_formMain = form;
            ToolStripMenuItem item = MenuItem(form, "m_menuViewPageThumbs");
            try
            {
                form.Show();
                form.NewStatement(DocType.PIT_37_Document);
                // The thumbnail panel starts visible on a new statement.
                Assert.True(form.DocItemView.Controls["m_panelPreview"].Visible);

                item.PerformClick();
                Assert.False(form.DocItemView.Controls["m_panelPreview"].Visible);

                // Reload drops the values held in memory and reads the saved user settings back.
                UserSettings.Reload();
                // A second window built after the reload must read the unchecked state from the
                // saved settings.
                next = new FormMain();
                Assert.False(MenuItem(next, "m_menuViewPageThumbs").Checked);
            }
            finally
            {
                // The toggle is persisted, so it is switched back on here, or later tests would
                // start without thumbnails.
                if (!item.Checked)
                    item.PerformClick();
                Program.m_formMain = null;
                form.Close();
                if (next != null)
                    next.Dispose();
            }
        }

        [Fact]
        public void AboutShowsTheTitle()
        {
            FormMain form = new FormMain();
            string text = null;
            try
            {
                form.Show();
                WithDialog<AboutBox>(form, "m_menuHelpAbout", delegate(AboutBox about)
                {
                    // The window title and the first control's text are joined with "|", so one
                    // StartsWith checks both.
                    text = about.Text + "|" + about.Controls[0].Text;
                    // The dialog is closed from inside the callback, so the modal call can return.
                    about.Close();
                });
                Assert.StartsWith("O programie Pity|Pity 1.", text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
