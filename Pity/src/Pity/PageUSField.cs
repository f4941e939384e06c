/*
 * Backs a form field with a pick list loaded from a semicolon-separated file under the software
 * path, each line giving an item, an account and a code. Init fills a DataTable and binds a
 * DataView of it to the ItemSelector's combo box. Typing in the selector's text box narrows that
 * view with a LIKE filter. The field's value is matched against the Item column, which is how
 * GetAccountNumber and GetCodeNumber find the other columns.
 */
using System;
using System.Data;
using System.Drawing;
using PdfSharp.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PageUSField : PageField
    {
        private DataView m_dv;
        private string m_sourceFile = "";
        private DataTable m_data = new DataTable("US");
        private ItemSelector m_itemSelector = new ItemSelector();

        public PageUSField(Document doc, RectangleF r, Page p, string srcFile)
        {
            // m_sourceFile is set before Init because Init reads it to build the path.
            m_sourceFile = srcFile;
            m_regex = new Regex("");
            Init(doc, r, p);

            m_type = FieldType.US;
            this.SetValue("");
        }

        public string GetAccountNumber()
        {
            // Quotes are doubled so the filter expression stays well formed; the first matching
            // row wins, and no match gives an empty string.
            DataRow[] dr = m_data.Select(string.Format("Item = '{0}'", EscapeFilterValue(m_value.ToString())));
            if(dr.Length > 0)
                return dr[0][1].ToString();
            return "";
        }

        public string GetCodeNumber()
        {
            DataRow[] dr = m_data.Select(string.Format("Item = '{0}'", EscapeFilterValue(m_value.ToString())));
            if (dr.Length > 0)
                return dr[0][2].ToString();
            return "";
        }

        public void Select(string query)
        {
            // Contains match: the escaped query is wrapped in * wildcards.
            m_dv.RowFilter = string.Format("Item LIKE '*{0}*'", EscapeLikeValue(query));
        }

        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Wildcard and bracket characters are bracketed so they match literally, and quotes are
        /// doubled: 50%'s becomes 50[%]''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (value == null)
                return value;
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // DropDownList keeps the combo box from taking free text, so choices come from the
            // loaded rows.
            m_editControl = m_itemSelector;
            m_itemSelector.m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_itemSelector.m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);

            // The file name is appended with no separator added.
            string usPath = Document.GetPathToSoftware();
            usPath += m_sourceFile;


            // Column order matters: the lookups read Account and Code by index 1 and 2.
            m_data.Columns.Add("Item");
            m_data.Columns.Add("Account");
            m_data.Columns.Add("Code");
            m_dv = new DataView(m_data);
            // Every line needs at least three fields; a shorter line makes parts[1] or parts[2] throw.
            using (StreamReader reader = new StreamReader(usPath))
            {
                while (true)
                {
                    string line = reader.ReadLine();
                    if (line == null) break;
                    string[] parts = line.Split(';');
                    DataRow newRow = m_data.NewRow();
                    newRow[0] = parts[0];
                    newRow[1] = parts[1];
                    newRow[2] = parts[2];
                    m_data.Rows.Add(newRow);
                }
            }
            // The combo shows Item and reports Account as its value; the data source is bound only
            // after all rows are loaded.
            m_itemSelector.m_comboBox.DisplayMember = "Item";
            m_itemSelector.m_comboBox.ValueMember = "Account";
            m_itemSelector.m_comboBox.DataSource = m_dv;
            // base.Init runs last, once the edit control and data are ready.
            base.Init(doc, r, p);
        }

        public override void EditField(float scale)
        {
            m_itemSelector.m_comboBox.SelectedValue = Value.ToString();
            m_itemSelector.m_comboBox.Text = Value.ToString();
            base.EditField(scale);
        }


        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            Select(m_itemSelector.m_textBox.Text);
        }

        protected override void Validate(string input)
        {
            // A null or empty selection is rejected with an exception carrying the user message.
            if (string.IsNullOrEmpty(input))
                throw new Exception("Wybierz właściwy urząd skarbowy");
        }


    }
}
