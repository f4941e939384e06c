/*
 * Visits a control and then its direct children, and for each one whose name starts with "m_" and
 * whose text is non-empty, assigns that text back to the control's Text property.
 */
using System;
using System.Windows.Forms;

namespace Pity.Options
{
    public class UpdateControlsText
    {
        static public void Update(Control ctrl)
        {
            UpdateControl(ctrl);
            // Only direct children are visited; controls nested inside them are not reached.
            foreach (Control c in ctrl.Controls)
            {
                UpdateControl(c);
            }
        }

        static private void UpdateControl(Control c)
        {
            if (c.Name.StartsWith("m_") && c.Text.Length > 0)
            {
                string text = c.Text;
                if (text != null && text.Length > 0)
                {
                    c.Text = text;
                }
            }
        }
    }
}
