using System;
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Number with decimals, edited as text. The value shown is the field's own amount plus the
    /// amount summed into it from the attachments.
    /// </summary>
    public class PageDoubleField : PageTextField
    {
        public PageDoubleField(Document doc, RectangleF r, Page p, string regex)
            : base(doc, r, p, regex)
        {
            m_addedValue = new AddedField();
            m_type = FieldType.Double;
            SetValue(0d);
        }

        public override object Value
        {
            get { return Convert.ToDouble(m_value) + GetAddedValue(); }
        }
    }
}
