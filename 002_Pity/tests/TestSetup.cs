using System.Globalization;
using System.Threading;
using Xunit;

// Forms and their controls share static state (the OPP list, autocomplete, the main window).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pity.Tests
{
    /// <summary>
    /// What Program.Main sets up before the first form: the Polish culture and the OPP list.
    /// </summary>
    public abstract class PityTest
    {
        static PityTest()
        {
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        protected PityTest()
        {
            CultureInfo culture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            OppSettings.GetOppSettings();
        }

        protected static Documents NewStatement(DocType type)
        {
            Documents docs = new Documents();
            docs.AddDocument(true, type, true).Validate(null);
            return docs;
        }
    }
}
