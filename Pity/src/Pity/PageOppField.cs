using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// The public-benefit organisation (1%) box: a list of organisations from opp.xml, or of
    /// target details. Choosing an organisation fills the linked KRS box.
    /// </summary>
    public class PageOppField : PageField
    {
        [Flags]
        public enum OppAttribute
        {
            List = 1,
            Editable = 2
        }

        private ComboBoxEx m_combo = new ComboBoxEx();
        private PageField m_krsField;
        private string m_krsMember = "";

        public PageOppField(Document doc, RectangleF r, Page p)
        {
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_editControl = m_combo;
            m_combo.SelectedIndexChanged += new EventHandler(m_combo_SelectedIndexChanged);
            base.Init(doc, r, p);
        }

        /// <summary>
        /// An editable list also takes a name typed in; otherwise only a listed one.
        /// </summary>
        public void SetOppAttribute(OppAttribute att)
        {
            if ((att & OppAttribute.Editable) == OppAttribute.Editable)
                m_combo.DropDownStyle = ComboBoxStyle.DropDown;
            else
                m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The box holds the nameMember of the chosen item (the organisation's name); the
        /// krsMember (its KRS) goes to the linked KRS box. Empty members list the items
        /// themselves.
        /// </summary>
        public void SetDataSource(object datasource, string nameMember, string krsMember)
        {
            m_krsMember = krsMember;
            m_combo.DisplayMember = nameMember;
            foreach (object item in (System.Collections.IEnumerable)datasource)
                m_combo.Items.Add(item);
        }

        public void SetKrsField(PageField krsField)
        {
            m_krsField = krsField;
        }

        private void m_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_krsField == null || !m_bInEditState || m_combo.SelectedItem == null || m_krsMember.Length == 0)
                return;

            object krs = m_combo.SelectedItem.GetType().GetProperty(m_krsMember).GetValue(m_combo.SelectedItem, null);
            m_krsField.SetValue(krs);
        }

        public override void EditField(float scale)
        {
            m_combo.Text = Value.ToString();
            m_combo.Enabled = m_attribute == Field.FieldAttribute.Normal;
            base.EditField(scale);
        }
    }
}
