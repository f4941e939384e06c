/*
 * Grid field that holds a string of up to 15 ASCII letters or digits, empty allowed. Both
 * constructors set the same pattern, type and message, but only the second attaches a document,
 * page and rectangle.
 */
#region

namespace Pity
{
    using System;
    using System.Drawing;

    #endregion

    public class PageNumerDowoduField : PageGridField
    {

        public PageNumerDowoduField()
            : base("^[0-9a-zA-Z]{0,15}$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz maksymalnie 15 znaków (cyfr lub liter)";
        }

        public PageNumerDowoduField(Document doc, RectangleF r, Page p) :
            base(doc, r, p, "^[0-9a-zA-Z]{0,15}$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz maksymalnie 15 znaków (cyfr lub liter)";
        }
    }
}
