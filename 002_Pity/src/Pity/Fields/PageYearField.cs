using System.Drawing;

namespace Pity.Fields
{
    public class PageYearField : PageGridField
    {
        /// <summary>
        /// The pattern allows 1000 to 2999 with the second digit 0 or 9, for example 1099 or 2900.
        /// So it is looser than the message says.
        /// </summary>
        public PageYearField(Document doc, RectangleF r, Page p) :
                             base(doc, r, p, @"^[12][09][0-9][0-9]$")
        {
            m_type = FieldType.Year;
            m_strValidationErrorMessage = "Wpisz rok pomiędzy 1900 a 2099";
        }
    }
}
