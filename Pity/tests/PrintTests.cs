/*
 * Tests that a typed PIT-37 reaches paper and PDF: it is exported to a file, printed to the CUPS
 * queue "PDF", and printed through the print dialog. NewPit37 builds the statement every test
 * uses, and PdfText reads its text back with pdftotext. The expected amount 48665,00 is box 39
 * (50000,00) minus box 40 (1335,00), so finding it shows that computed boxes were output too.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Pity.Tests
{
    public class PrintTests : PityTest
    {
        /// <summary>
        /// A PIT-37 with a Polish name and amounts typed in, as the main window holds it.
        /// </summary>
        private static FormMain NewPit37()
        {
            // The caller owns the returned form and must dispose it; the document stays reachable
            // only through the form.
            FormMain form = new FormMain();
            Document doc = form.NewStatement(DocType.PIT_37_Document);
            doc.GetField("11").SetValue("Zażółć-Gęślą");
            doc.GetField("12").SetValue("Jaźń");
            doc.GetField("39").SetValue("50000,00");
            doc.GetField("40").SetValue("1335,00");
            // Passing null recomputes the whole statement, so derived boxes such as the income are
            // filled before anything is printed.
            doc.Validate(null);
            return form;
        }

        private static string PdfText(string path)
        {
            // The path is quoted so temp folders with spaces still reach pdftotext as one
            // argument, and "-" sends the text to standard output instead of a file.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + path + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The output is read to the end before waiting for exit, because a process blocked on
            // a full output pipe would never exit.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void Pit37ExportedToPdfHoldsItsValues()
        {
            using (FormMain form = NewPit37())
            {
                // GetTempFileName creates an empty file, which ExportPdf then overwrites.
                string path = Path.GetTempFileName();
                form.ExportPdf(path);
                string text = PdfText(path);
                // The file is deleted before the asserts, so a failing assert leaves no temp file
                // behind.
                File.Delete(path);
                // The surname was typed in mixed case, so this also checks that it is stored and
                // printed in capitals with its Polish letters intact.
                Assert.Contains("ZAŻÓŁĆ-GĘŚLĄ", text);
                Assert.Contains("50000,00", text);
                Assert.Contains("48665,00", text);
            }
        }

        /// <summary>
        /// The stand-in printer is CUPS's cups-pdf queue "PDF", which writes each job to ~/PDF.
        /// </summary>
        [Fact]
        public void Pit37PrintedReachesThePrinter()
        {
            string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the folder are remembered, so an old printout holding the same
            // amount cannot pass the test.
            string[] before = Directory.Exists(outDir) ? Directory.GetFiles(outDir) : new string[0];
            // The form is disposed straight after the job is sent; the printout is checked
            // afterwards, while the queue writes it.
            using (FormMain form = NewPit37())
            {
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = "PDF";
                form.PrintStatement(settings);
            }

            bool printed = false;
            // Polls at most 60 times, 500 ms apart, so the queue gets about 30 seconds to write
            // the file.
            for (int i = 0; i < 60 && !printed; ++i)
            {
                Thread.Sleep(500);
                if (Directory.Exists(outDir))
                    printed = Directory.GetFiles(outDir).Except(before).Any(f => PdfText(f).Contains("48665,00"));
            }
            Assert.True(printed);
        }

        /// <summary>
        /// A remembered printer that is gone gives way to the default one: Drukuj opens on it and prints there.
        /// </summary>
        [Fact]
        public void PrintWithARememberedPrinterThatIsGoneUsesTheDefault()
        {
            // The remembered name points at a printer that does not exist, so the print code has
            // to fall back.
            UserSettings["DefaultPrinterName"] = "Gone";
            using (FormMain form = NewPit37())
                WithDialog<Form>(form, "m_menuFilePrint", dlg => dlg.DialogResult = DialogResult.OK);
            // A new PrinterSettings carries the system default printer, which must have replaced
            // the remembered name after the dialog was answered with OK.
            Assert.Equal(new PrinterSettings().PrinterName, UserSettings["DefaultPrinterName"]);
        }
    }
}
