/*
 * Shows a page field as a drop-down list: Init makes the ComboBoxEx the edit control before the
 * base setup runs. EditField loads the current value into the combo and enables it only for Normal
 * fields before handing off to the base editing.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pity
{
    public class PageComboField : PageField
    {
        protected ComboBoxEx m_combo = new ComboBoxEx();

        public PageComboField()
        {
        }

        public PageComboField(Document doc, RectangleF r, Page p)
        {
            // An empty pattern matches any string.
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = Field.FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_editControl = m_combo;
            // DropDownList allows picking listed items only, with no free text.
            m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            base.Init(doc, r, p);
        }

        public override void EditField(float scale)
        {
            m_combo.SelectedValue = Value.ToString();
            m_combo.Text = Value.ToString();
            m_combo.Enabled = m_attribute == Field.FieldAttribute.Normal;
            base.EditField(scale);
        }
    }
}
