using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Amount in whole złoty (tax bases, tax due); shown without trailing zeros.
    /// </summary>
    public class PageShortCurrencyField : PageCurrencyField
    {
        public PageShortCurrencyField(Document doc, RectangleF r, Page p)
            : base(doc, r, p)
        {
            m_type = Field.FieldType.ShortCurrency;
        }
    }
}
