/*
 * Phone-number grid field that accepts from zero up to thirty digits and keeps them as a string.
 */
using System;
using System.Drawing;

namespace Pity.Fields
{
    public class PageTelefonField : PageGridField
    {
        public PageTelefonField(Document doc, RectangleF r, Page p) :
                                      base(doc, r, p, "^[0-9]{0,30}$")
        {
            m_type = FieldType.String;
            m_strValidationErrorMessage = "Wpisz cyfry";
        }
    }
}
