/*
 * Options page with one check box for the automatic check for new versions. UpdateData loads the
 * stored flag into the box, or, with save set, writes the box's state back to the shared options,
 * which hold the value between the two calls.
 */
using System.Windows.Forms;

namespace Pity.Options
{
    /// <summary>
    /// Group "Aktualizacje": whether the program looks for new versions by itself.
    /// </summary>
    public class UpdatesGroup : BaseGroup
    {
        private CheckBox m_checkBoxAutomaticUpdates = new CheckBox();

        public UpdatesGroup()
        {
            m_checkBoxAutomaticUpdates.Text = "Automatycznie sprawdzaj, czy jest nowa wersja programu";
            m_checkBoxAutomaticUpdates.SetBounds(10, 10, 410, 24);
            Controls.Add(m_checkBoxAutomaticUpdates);
        }

        protected override void UpdateData(bool save)
        {
            if (save)
                m_options.Data.AutomaticUpdates = m_checkBoxAutomaticUpdates.Checked;
            else
                m_checkBoxAutomaticUpdates.Checked = m_options.Data.AutomaticUpdates;
        }
    }
}
