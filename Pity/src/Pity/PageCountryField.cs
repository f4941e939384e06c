using System;
using System.Text;
using System.Data;
using System.IO;
using PdfSharp.Drawing;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;

namespace Pity
{
	/// <summary>
	/// Field to enter Country.
	/// </summary>
	public class PageCountryField : PageField
	{
		#region Fields and properties

        /// <summary>
        /// The view filters the country list for the combo box while m_data keeps all rows for code
        /// lookups.
        /// </summary>
        private DataView m_dv;
        private string m_sourceFile = "";
        private DataTable m_data = new DataTable("Country");
		
		ItemSelector m_itemSelector = new ItemSelector();

		#endregion

		#region Constructors

		///// <summary>
		///// Constructor
		///// </summary>
		///// <param name="doc">Document</param>
		///// <param name="r">Boundaries of the field</param>
		///// <param name="p">Page</param>
        public PageCountryField(Document doc, RectangleF r, Page p, string srcFile)
		{
            m_sourceFile = srcFile;
            // An empty pattern matches any input, so acceptance rests on Validate alone.
            m_regex = new Regex("");
			Init(doc, r, p);
			m_type = FieldType.Combo;
            // The prompt text is stored as the value itself, so it is not empty and passes
            // Validate until another country is chosen.
            SetValue("Wybierz państwo uzyskania dochodu...");
		}

		#endregion	

        public string GetCodeNumber()
        {
            // Single quotes are doubled so a country name containing an apostrophe does not break
            // the filter expression. Returns the Code column of the first matching row, or "" when
            // the value matches no item, such as the prompt text.
            DataRow[] res = m_data.Select(String.Format("Item = '{0}'", m_value.ToString().Replace("'", "''")));

            if (res.Length > 0)
            {
                return res[0][0].ToString();
            }
            return "";
        }


		#region Field methods

        // Select records contining the string
        public void Select(string query)
        {
            // Matches items that contain the typed text anywhere; an empty query matches every
            // row.
            m_dv.RowFilter = String.Format("Item LIKE '*{0}*'", EscapeLikeValue(query));
        }

        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // Wildcard and bracket characters are wrapped in brackets so they match literally
                // in a LIKE filter, and quotes are doubled for the string literal.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        ///// <summary>
        ///// Initializes PageField members.
        ///// </summary>
        ///// <param name="doc">Document</param>
        ///// <param name="r">Boundaries of the field</param>
        ///// <param name="p">Page</param>
		protected override void Init(Document doc, RectangleF r, Page p)
		{
            // m_sourceFile must be set before this runs, which is why the constructor assigns it
            // before calling Init.
            m_editControl = m_itemSelector;

            m_itemSelector.m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			////
			//// Load data into the component
            ////

            m_itemSelector.m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);

            // Path to software
            string path = Document.GetPathToSoftware() + m_sourceFile;

            m_data.Columns.Add("Code");
            m_data.Columns.Add("Item");
            m_dv = new DataView(m_data);

            // Each line must hold at least two parts separated by ';' (code, then name); a line
            // without ';' throws on parts[1]. Extra parts are ignored.
            using (StreamReader reader = new StreamReader(path))
            {
                string line = null;

                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(';');
                    DataRow row = m_data.NewRow();
                    row[0] = parts[0];
                    row[1] = parts[1];

                    m_data.Rows.Add(row);
                }
            }

            // Drop-Down list box
            m_itemSelector.m_comboBox.DisplayMember = "Item";
            m_itemSelector.m_comboBox.ValueMember = "Code";
            m_itemSelector.m_comboBox.DataSource = m_dv;

            // Base
            base.Init(doc, r, p);
		}

        void m_textBox_TextChanged(object sender, EventArgs e)
        {
            Select(m_itemSelector.m_textBox.Text);
        }

        ///// <summary>
        ///// Puts the cursor inside the field and brings up controls to enter Field value.
        ///// </summary>
        ///// <param name="scale">Current page zoom</param>
        public override void EditField(float scale)
        {
            // The value is the displayed item name, not its code, so setting SelectedValue (bound
            // to Code) matches nothing and the Text assignment is what shows the current choice.
            m_itemSelector.m_comboBox.SelectedValue = Value.ToString();
            m_itemSelector.m_comboBox.Text = Value.ToString();

            // Base
            base.EditField(scale);
        }

		/// <summary>
		/// Validates the new value of the field.
		/// </summary>
		/// <param name="input">New input value</param>
		protected override void Validate(string input)
		{
            if (String.IsNullOrEmpty(input))
                throw new Exception("Wybierz właściwy kraj");
		}

        #endregion
	}
}
