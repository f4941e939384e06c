/*
 * Defines a two-page form backed by a PDF file and two PNG page images. DocumentNew builds the
 * field layout in pixel rectangles on those images. Fields are named with number strings. The
 * first page holds the NIP, REGON and PESEL fields and one text field. Below them and across the
 * second page, numbered fields come in repeated five-field blocks, ending with a date field. A
 * single running counter numbers the blocks across both pages, so the order of the Add calls fixes
 * every field name.
 */
namespace Pity
{
    public class NIP_B_Document:Document
    {
        public NIP_B_Document(Documents docs, bool bPodatnik)
            :base(docs, bPodatnik)
        {
            // The PDF and PNG paths are relative file paths.
            m_pdfName = "Pdf\\nip-b-2008.pdf";
            m_docType = DocType.NIP_B_Document;
        }
               
        public override void DocumentNew()
        {
            int pageIndex = 0;
            int fieldNumber = 45;
            float y = 534;
            PageField pageField;

            // pageIndex++ gives the first page index 0 and the second page index 1.
            Page page = new Page(this, pageIndex++);

            // The NIP field is named "1" and tagged "Podatnik.Nip".
            pageField = page.AddNipField("1", new System.Drawing.Rectangle(129, 93, 320, 26));
            pageField.Tag = "Podatnik.Nip";
            // This field takes its name "45" from the starting counter value. The counter is then
            // 46 until it is reset below.
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(104 , 324, 990, 70));

            pageField = page.AddRegonField("3.1", new System.Drawing.RectangleF(107, 415, 421, 28));
            pageField = page.AddPeselField("3.2", new System.Drawing.RectangleF(565, 414, 439, 28));

            y = 555;
            // Block numbering restarts here, so the first block is fields 4 to 8.
            fieldNumber = 4;
            // Each block has three stacked text fields at y, y+45 and y+93, an account-number
            // field at y+138, and a 15×15 checkbox to the right of that account field.
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(147, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(183, y + 138, 749 , 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1011, y + 145, 15, 15));

            // Blocks sit 186 px apart (555, 741, 927, 1113, 1299). This block is fields 9 to 13.
            y = 741;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(147, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(183, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1011, y + 145, 15, 15));

            // Fields 14 to 18.
            y = 927;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(147, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(183, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1011, y + 145, 15, 15));

            // Fields 19 to 23.
            y = 1113;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(147, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(183, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1011, y + 145, 15, 15));

            // Fields 24 to 28, the last block on the first page.
            y = 1299;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(147, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(105, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(183, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1011, y + 145, 15, 15));

            // The page gets its background image and is added to m_pages once its fields exist.
            page.ImageName = "Png\\nip-b-2008_1.png";
            m_pages.Add(page);

            // fieldNumber is not reset, so the second page continues at 29.
            page = new Page(this, pageIndex++);
            // Positions restart near the top of the page. The x offsets differ slightly from the
            // first page (140/98/188/1009 instead of 147/105/183/1011), and the checkbox sits at
            // y+146.
            y = 90;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(140, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(188, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1009, y + 146, 15, 15));

            // Fields 34 to 38, again 186 px below the previous block.
            y = 276;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(140, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(188, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1009, y + 146, 15, 15));

            // Fields 39 to 43.
            y = 462;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(140, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(188, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1009, y + 146, 15, 15));

            // Fields 44 to 48.
            y = 648;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(140, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(188, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1009, y + 146, 15, 15));

            // Fields 49 to 53.
            y = 834;
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(140, y, 949, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 45, 991, 28));
            pageField = page.AddTextField((fieldNumber++).ToString(), new System.Drawing.RectangleF(98, y + 93, 991, 28));
            pageField = page.AddNumerRachunkuField((fieldNumber++).ToString(), new System.Drawing.RectangleF(188, y + 138, 749, 28));
            pageField = page.AddCheckedField((fieldNumber++).ToString(), new System.Drawing.RectangleF(1009, y + 146, 15, 15));
                       
            // The closing date field takes the next number, 54.
            pageField = page.AddDateField((fieldNumber++).ToString(), new System.Drawing.RectangleF(466, 1066, 252, 28));

            page.ImageName = "Png\\nip-b-2008_2.png";
            m_pages.Add(page);



        }
    }
}
