using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Pity
{
    /// <summary>
    /// Prints every page of the statement's documents: the page image with its fields drawn
    /// over it; ExportPdf writes the same pages over the blank PDF forms.
    /// </summary>
    public class DocumentsPrint : PrintDocument
    {
        private List<Page> m_pages = new List<Page>();
        private int m_nextPage;

        public DocumentsPrint(Documents docs)
        {
            foreach (Document doc in docs.DocItems)
                m_pages.AddRange(doc.Pages);
            DocumentName = docs.GetDefaultFileName();
            DefaultPageSettings.Margins = new Margins(25, 25, 25, 25);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_nextPage = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// The page image fills the margins' width (or height, keeping its shape) and the fields
        /// are drawn at the image's scale from its corner.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Page page = m_pages[m_nextPage++];
            // Drawn in points: Mono's printer graphics drop strings laid out in a rectangle in
            // their default unit (hundredths of an inch).
            e.Graphics.PageUnit = GraphicsUnit.Point;
            Rectangle m = e.MarginBounds;
            RectangleF area = new RectangleF(m.X * 0.72f, m.Y * 0.72f, m.Width * 0.72f, m.Height * 0.72f);
            using (Image image = Image.FromFile(Document.GetPathToSoftware() + page.ImageName.Replace('\\', Path.DirectorySeparatorChar)))
            {
                float width = Math.Min(area.Width, area.Height * image.Width / image.Height);
                e.Graphics.DrawImage(image, area.X, area.Y, width, width * image.Height / image.Width);

                float scale = 1152f / width;
                for (int i = 0; i < page.GetFieldCount(); ++i)
                    page.GetField(i).Draw(e.Graphics, scale, area.X, area.Y);
            }
            e.HasMorePages = m_nextPage < m_pages.Count;
        }

        /// <summary>
        /// Copies the pages of each document's blank PDF form into one file and draws the fields
        /// over them; field rectangles are in 1152-unit-wide page coordinates.
        /// </summary>
        public static void ExportPdf(Documents docs, string path)
        {
            using (PdfDocument output = new PdfDocument())
            {
                foreach (Document doc in docs.DocItems)
                {
                    string pdfName = Document.GetPathToSoftware() + doc.PdfName.Replace('\\', Path.DirectorySeparatorChar);
                    using (PdfDocument form = PdfReader.Open(pdfName, PdfDocumentOpenMode.Import))
                    {
                        for (int i = 0; i < doc.Pages.Count; ++i)
                        {
                            PdfPage pdfPage = output.AddPage(form.Pages[i]);
                            using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                            {
                                float scale = (float)(1152 / pdfPage.Width.Point);
                                Page page = doc.Pages[i];
                                for (int j = 0; j < page.GetFieldCount(); ++j)
                                    page.GetField(j).XDraw(gfx, scale);
                            }
                        }
                    }
                }
                output.Save(path);
            }
        }
    }
}
