/*
 * A WinForms text box that creates an ErrorProvider its subclasses can reach.
 */
using System.Windows.Forms;

namespace Controls
{
    public class BaseTextBox : TextBox
    {
        protected ErrorProvider m_err;

        public BaseTextBox()
        {
            m_err = new ErrorProvider();
        }
    }
}
