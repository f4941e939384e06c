using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Pity
{
    /****************************************************************/
    /* Klasa TextBoxEx do obsługi obiektu typu TextBox              */
    /****************************************************************/
    public class TextBoxEx : TextBox
    {
        protected override bool ProcessKeyMessage(ref Message m)
        {
            // Message 258 is WM_CHAR. The Escape character is eaten here so the text box does not
            // beep or act on it.
            if (m.Msg == 258 && m.WParam == new IntPtr((int)Keys.Escape)) //Escape key
            {
                return true;
            }
            
            return base.ProcessKeyMessage(ref m);
        }

        protected override bool IsInputKey(Keys keyData)
		{

			switch (keyData)
			{
				// Treating Escape as an input key keeps it in the text box, so the form does not
				// use it to cancel.
				case Keys.Escape:
					return true;

				default:
					break;
			}

			return base.IsInputKey(keyData);
		}
    }
}
