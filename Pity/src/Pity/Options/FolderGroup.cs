/*
 * Options page for the data folder: a label, a text box and a browse button. UpdateData copies the
 * folder from the shared options into the box on load and back on save. The browse dialog only
 * changes the box, so a new folder reaches the options only when the group saves.
 */
using System;
using System.Windows.Forms;

namespace Pity.Options
{
    /// <summary>
    /// Group "Foldery": the data folder that holds the taxpayer registry (Podatnicy.xml).
    /// </summary>
    public class FolderGroup : BaseGroup
    {
        private Label m_labelDataFolder = new Label();
        private TextBox m_textBoxDataFolder = new TextBox();
        private Button m_buttonBrowse = new Button();

        public FolderGroup()
        {
            m_labelDataFolder.Text = "Folder danych (rejestr podatników):";
            m_labelDataFolder.SetBounds(10, 10, 410, 20);
            m_textBoxDataFolder.Name = "m_textBoxDataFolder";
            // The box ends at x 380 and the button starts at 386, so both sit on one row under the
            // label.
            m_textBoxDataFolder.SetBounds(10, 34, 370, 20);
            m_buttonBrowse.Text = "...";
            m_buttonBrowse.SetBounds(386, 32, 34, 24);
            m_buttonBrowse.Click += new EventHandler(m_buttonBrowse_Click);
            Controls.AddRange(new Control[] { m_labelDataFolder, m_textBoxDataFolder, m_buttonBrowse });
        }

        /// <summary>
        /// An empty box leaves the folder as it was.
        /// </summary>
        protected override void UpdateData(bool save)
        {
            if (!save)
                m_textBoxDataFolder.Text = m_options.Data.DataFolder;
            else if (m_textBoxDataFolder.Text.Length > 0)
                m_options.Data.DataFolder = m_textBoxDataFolder.Text;
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the folder typed in the box, and Cancel leaves the box
                // unchanged.
                dlg.SelectedPath = m_textBoxDataFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_textBoxDataFolder.Text = dlg.SelectedPath;
            }
        }
    }
}
