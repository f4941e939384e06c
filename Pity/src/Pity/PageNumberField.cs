using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Whole number of one or two digits, such as the count of attachments.
    /// </summary>
    public class PageNumberField : PageTextField
    {
        public PageNumberField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "^[0-9]{1,2}$")
        {
            m_type = FieldType.Integer;
            SetValue(0);
        }
    }
}
