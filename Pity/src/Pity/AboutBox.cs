/*
 * Shows an About dialog built entirely in code. The title bar and a bold label show the assembly
 * title and version, two more lines come from OppSettings, and an OK button closes it. Clicking
 * the link opens it through FormMain.OpenUrl.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Help > About: the program's title and version, its maker and the maker's address.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = String.Format("O programie {0}", AssemblyTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 170);

            Label title = new Label();
            // GetExecutingAssembly is the assembly holding this class, so the version shown is
            // that assembly's.
            title.Text = String.Format("{0} {1}", AssemblyTitle, Assembly.GetExecutingAssembly().GetName().Version);
            title.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            title.SetBounds(12, 12, 336, 28);

            Label manufacturer = new Label();
            manufacturer.Text = OppSettings.GetManufacturer();
            manufacturer.SetBounds(12, 50, 336, 20);

            LinkLabel url = new LinkLabel();
            url.Text = OppSettings.GetCompanyUrl();
            url.SetBounds(12, 76, 336, 20);
            // Reads the address again at click time rather than reusing the label text.
            url.LinkClicked += delegate { FormMain.OpenUrl(OppSettings.GetCompanyUrl()); };

            Button ok = new Button();
            ok.Text = "OK";
            // With DialogResult set, clicking OK closes a dialog shown through ShowDialog;
            // AcceptButton makes Enter do the same.
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(272, 130, 76, 28);
            AcceptButton = ok;

            Controls.AddRange(new Control[] { title, manufacturer, url, ok });
        }

        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // Falls back to the assembly name when there is no title attribute or its title is
                // empty.
                if (attributes.Length > 0 && ((AssemblyTitleAttribute)attributes[0]).Title.Length > 0)
                    return ((AssemblyTitleAttribute)attributes[0]).Title;
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
        }
    }
}
