/*
 * Fills a combo field with the lines of a text file under the software folder, one item per line,
 * and starts with an empty value.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PageWojewodztwoField : PageComboField
    {
        string m_sourceFile = "";

        public PageWojewodztwoField(Document doc, RectangleF r, Page p, string srcFile) : base()
        {
            // Stored before Init because the overridden Init reads it.
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // The software folder and file name are joined directly, with no separator added. A
            // missing file makes StreamReader throw, and the field is not built.
            string path = Pity.Document.GetPathToSoftware();
            path += m_sourceFile;

            using (System.IO.StreamReader file = new System.IO.StreamReader(path))
            {
                string line = null;

                while ((line = file.ReadLine()) != null)
                {
                    m_combo.Items.Add(line);
                }
            }
                
            base.Init(doc, r, p);
        }
    }
}
