using System.Windows.Forms;

namespace Pity.Options
{
    /// <summary>
    /// One group of the settings dialog, shown in its right-hand panel: it fills its controls
    /// from the options and stores them back on Save.
    /// </summary>
    public class BaseGroup : UserControl
    {
        /// <summary>
        /// The options object shared by every group of the dialog.
        /// </summary>
        protected ApplicationOptions m_options;

        public BaseGroup()
        {
            Size = new System.Drawing.Size(430, 470);
        }

        /// <summary>
        /// Fills the controls from the options (save false) or stores them into the options
        /// (save true).
        /// </summary>
        protected virtual void UpdateData(bool save)
        {
        }

        public static void UpdateData(BaseGroup[] groups, bool save)
        {
            foreach (BaseGroup group in groups)
                group.UpdateData(save);
        }

        public static void SetOptionsData(BaseGroup[] groups, ApplicationOptions options)
        {
            foreach (BaseGroup group in groups)
                group.m_options = options;
        }
    }
}
