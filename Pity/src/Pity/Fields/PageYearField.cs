using System.Drawing;

namespace Pity.Fields
{
    public class PageYearField : PageGridField
    {
        /// <summary>
        /// The pattern allows 1900 to 2099, as the message says.
        /// </summary>
        public PageYearField(Document doc, RectangleF r, Page p) :
                             base(doc, r, p, @"^(19|20)[0-9][0-9]$")
        {
            m_type = FieldType.Year;
            m_strValidationErrorMessage = "Wpisz rok pomiędzy 1900 a 2099";
        }
    }
}
