/*
 * Currency amount field. By default it accepts 1–7 digits with an optional comma and up to two
 * decimals, so "1234567,89" matches but "12345678" does not.
 */
using PdfSharp.Drawing;
using System.Windows.Forms;
using System.Drawing;


namespace Pity
{
	/// <summary>
	/// waluta
	/// </summary>
	public class PageCurrencyField :PageDoubleField
	{
		public PageCurrencyField(Document doc,RectangleF r,Page p, string regex):
			base(doc,r,p, regex)
		{
			m_type = Field.FieldType.Currency;
			SetValue(0d);
		}
		public PageCurrencyField(Document doc,RectangleF r,Page p):
			base(doc,r,p,@"^[0-9]{1,7}(,[0-9]{0,2})?$")
		{
			m_type = Field.FieldType.Currency;
			SetValue(0d);
		}
	}
}
