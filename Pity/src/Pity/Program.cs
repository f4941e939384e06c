using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Pity
{
    public static class Program
    {
        public static FormMain m_formMain;

        [STAThread]
        static void Main()
        {
            // Amounts are typed and shown with a decimal comma.
            CultureInfo culture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Linux has no platform font resolver for the PDF export.
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The OPP list is read before any form is built, as the forms' boxes depend on it.
            OppSettings.GetOppSettings();
            PageField.LoadAutoComplete();

            m_formMain = new FormMain();
            Application.Run(m_formMain);
        }
    }
}
