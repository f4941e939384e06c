using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Shows the hourglass until the application next processes its messages.
    /// </summary>
    public class WaitCursor
    {
        public static void Show()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
