/*
 * Tests start-up: the window title for an unsaved statement, a new PIT-37 with its three pages and
 * a default value, and that opening a second statement disposes the page panels and thumbnails of
 * the first. Program.m_formMain is set for the test and cleared in finally.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Pity.Tests
{
    public class StartTests : PityTest
    {
        [Fact]
        public void MainWindowOpensAndShowsANewPit37()
        {
            FormMain form = new FormMain();
            Program.m_formMain = form;
            try
            {
                form.Show();
                // An unsaved statement shows "Bez nazwy" after the program title.
                Assert.Equal(AboutBox.AssemblyTitle + " - Bez nazwy", form.Text);

                Document doc = form.NewStatement(DocType.PIT_37_Document);
                // Queued window messages are run, so the view has processed the new statement
                // before it is inspected.
                Application.DoEvents();

                Assert.Same(doc, form.DocItemView.GetDocument());
                Assert.Equal(3, doc.Pages.Count);
                Assert.NotNull(doc.Pages[0].PagePanel);
                Assert.Equal("2009", doc.GetField("5").Value);

                // A new statement disposes every page panel and thumbnail of the one before.
                List<PagePanel> panels = doc.Pages.ConvertAll(page => page.PagePanel);
                List<Control> thumbs = new List<Control>();
                foreach (Control thumb in form.DocItemView.Controls["m_panelPreview"].Controls)
                    thumbs.Add(thumb);
                form.NewStatement(DocType.PIT_37_Document);
                Assert.All(panels, panel => Assert.True(panel.IsDisposed));
                Assert.All(thumbs, thumb => Assert.True(thumb.IsDisposed));
            }
            finally
            {
                Program.m_formMain = null;
                form.Close();
            }
        }
    }
}
