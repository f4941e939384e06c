/*
 * Text field edited through its own TextBoxEx; every constructor stores an empty string as the
 * initial value. Only plain PageTextField instances, not subclasses, get suggest-append
 * autocomplete from the shared static list in PageField.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Summary description for PageTextField.
    /// </summary>
    public class PageTextField : PageField
    {
        TextBoxEx m_txt = new TextBoxEx();

        public PageTextField(string regex) : base(regex)
        {
            m_type = FieldType.String;
            SetValue("");
        }

        /// <summary>
        /// The empty pattern accepts any input; length becomes both the TextBox MaxLength and the
        /// cut-off that SetValue applies to stored text.
        /// </summary>
        public PageTextField(Document doc, RectangleF r, Page p, int length)
            : base(doc, r, p, @"")
        {
            m_maxLength = length;
            m_type = FieldType.String;
            SetValue("");
        }

        public PageTextField(Document doc, RectangleF r, Page p, string regex) :
            base(doc, r, p, regex)
        {
            m_type = FieldType.String;
            SetValue("");
        }

        /// <summary>
        /// Called from the PageField constructor before this class's constructor bodies run; m_txt
        /// already exists because field initializers run first.
        /// </summary>
        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_editControl = m_txt;
            if (GetType() == typeof(PageTextField))
            {
                m_txt.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                if (m_autoCompleteStringCollection == null)
                    m_autoCompleteStringCollection = new AutoCompleteStringCollection();
                m_txt.AutoCompleteCustomSource = m_autoCompleteStringCollection;
                m_txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            base.Init( doc, r, p );
        }

        /// <summary>
        /// The text is refreshed from the value only when editing starts, and the box is read-only
        /// whenever the ReadOnly flag is among the attributes.
        /// </summary>
        public override void EditField(float scale)
        {
            if( !m_bInEditState )
                m_txt.Text = EditValueFormat();
            m_txt.ReadOnly = (( m_attribute & FieldAttribute.ReadOnly ) == FieldAttribute.ReadOnly);
            
            m_txt.MaxLength = m_maxLength;
            base.EditField( scale );
        }
    }
}
