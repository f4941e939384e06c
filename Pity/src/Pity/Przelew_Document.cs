using System;
using System.Drawing;
using System.Globalization;

namespace Pity
{
    /// <summary>
    /// Blankiet przelewu: the slip paying the tax due of the statement's main form to its tax
    /// office, one character per cell.
    /// </summary>
    public class Przelew_Document : Document
    {
        /// <summary>
        /// Cells in a row of the name boxes; a longer name goes on to the second row.
        /// </summary>
        private const int NameCells = 36;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="bPodatnik">bool, true-podatnik, false-małżonek</param>
        public Przelew_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\przelew-2008.pdf";
            m_docType = DocType.Przelew_Document;
        }

        /// <summary>
        /// The slip's box "1" is the recipient, not a NIP.
        /// </summary>
        protected override void SetNipTag()
        {
        }

        /// <summary>
        /// Builds the page and fills it from the statement's main form, when there is one.
        /// </summary>
        public override void DocumentNew()
        {
            const int x = 72;
            const int cell = 28;
            Page p = new Page(this, 0);

            // odbiorca i jego rachunek
            p.AddPrzelewField("1", new Rectangle(x, 60, NameCells * cell, 28));
            p.AddPrzelewField("2", new Rectangle(x, 110, NameCells * cell, 28));
            p.AddPrzelewField("3", new Rectangle(x, 170, 26 * cell, 28));
            // kwota
            p.AddPrzelewField("4", new Rectangle(x, 230, 12 * cell, 28));
            // zleceniodawca
            p.AddPrzelewField("5", new Rectangle(x, 290, NameCells * cell, 28));
            p.AddPrzelewField("6", new Rectangle(x, 340, NameCells * cell, 28));
            // typ identyfikatora (N - NIP, 1 - PESEL) i identyfikator
            p.AddPrzelewField("7", new Rectangle(x, 400, cell, 28));
            p.AddPrzelewField("8", new Rectangle(x + 2 * cell, 400, 14 * cell, 28));
            // okres (rok i R) i symbol formularza
            p.AddPrzelewField("9", new Rectangle(x, 460, 6 * cell, 28));
            p.AddPrzelewField("10", new Rectangle(x + 8 * cell, 460, 6 * cell, 28));

            p.ImageName = @"Png\przelew-2008_1.png";
            m_pages.Add(p);

            Document master = m_docs.GetMasterDocument();
            if (master != null)
                Fill(master);
        }

        /// <summary>
        /// Recipient, account, amount, payer, identifier, period and form symbol of the master.
        /// </summary>
        private void Fill(Document master)
        {
            SetLines("1", "2", master.GetUSName());
            GetField("3").SetValue(master.GetUSAccount());

            // Nothing to pay (or no amount at all) gives a zero amount.
            double tax;
            if (!Double.TryParse(master.GetTax(), NumberStyles.Float, CultureInfo.CurrentCulture, out tax) || tax < 0)
                tax = 0;
            GetField("4").SetValue(tax.ToString("F2"));

            SetLines("5", "6", master.GetPodatnikLongName());

            string nip = master.GetPodatnikNip();
            GetField("7").SetValue(nip.Length > 0 ? "N" : "1");
            GetField("8").SetValue(nip.Length > 0 ? nip : master.GetPodatnikPesel());

            string year = master.GetPodatnikYear();
            if (year.Length == 4)
                GetField("9").SetValue(year.Substring(2) + "R");
            GetField("10").SetValue(master.GetFriendlyName().Replace("-", ""));
        }

        /// <summary>
        /// Puts text in the first row up to the last word that fits and the rest in the second.
        /// </summary>
        private void SetLines(string first, string second, string text)
        {
            text = String.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            int cut = text.Length;
            if (cut > NameCells)
            {
                cut = text.LastIndexOf(' ', NameCells);
                if (cut <= 0)
                    cut = NameCells;
            }
            GetField(first).SetValue(text.Substring(0, cut));
            GetField(second).SetValue(text.Substring(cut).Trim());
        }
    }
}
