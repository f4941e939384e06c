using System;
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

        /// <summary>
        /// Rounds as the tax rules do: below 50 gr down, from 50 gr up.
        /// </summary>
        public override void SetValue(object v)
        {
            base.SetValue(v);
            if (m_value is double)
                m_value = Math.Round((double)m_value, MidpointRounding.AwayFromZero);
        }
    }
}
