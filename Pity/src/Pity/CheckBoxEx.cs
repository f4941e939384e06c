/*
 * A CheckBox subclass that adds no members or behavior of its own.
 */
using System.Windows.Forms;

namespace Pity
{
    public class CheckBoxEx : CheckBox
    {
    }
}
