using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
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

        /// <summary>
        /// The program's settings (Pity.Properties.Settings.Default, internal to the program).
        /// </summary>
        protected static ApplicationSettingsBase UserSettings
        {
            get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("Pity.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// The item of that name under one of the main menus (Mono's Find does not search drop-downs).
        /// </summary>
        protected static ToolStripMenuItem MenuItem(FormMain form, string name)
        {
            foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems.Find(name, false))
                    return (ToolStripMenuItem)item;
            }
            return null;
        }

        /// <summary>
        /// Clicks a menu item that opens a modal dialog of type T and runs act on it once shown.
        /// </summary>
        protected static void WithDialog<T>(FormMain form, string item, Action<T> act) where T : Form
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is T && f.Modal)
                        {
                            timer.Stop();
                            act((T)f);
                            return;
                        }
                    }
                };
                timer.Start();
                MenuItem(form, item).PerformClick();
            }
        }
    }
}
