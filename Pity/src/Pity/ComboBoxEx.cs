/*
 * A ComboBox subclass with an empty constructor and no added behaviour.
 */
using System.Windows.Forms;

namespace Pity
{
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
        }
    }
}
