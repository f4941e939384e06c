/*
 * Currency field that also allows a leading minus sign, as in "-12,5". String input is parsed with
 * a "." decimal separator first and a "," separator second.
 */
using System;
using PdfSharp.Drawing;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;


namespace Pity
{
	/// <summary>
	/// waluta ze znakiem
	/// </summary>
	public class PageSignedCurrencyField :PageCurrencyField
	{
		public PageSignedCurrencyField(Document doc,RectangleF r,Page p,string regex):
			base(doc,r,p,regex)
		{
			m_type = Field.FieldType.SignedCurrency;
			SetValue(0d);
		}
		public PageSignedCurrencyField(Document doc,RectangleF r,Page p):
			base(doc,r,p,@"^-?[0-9]{1,7}(,[0-9]{0,2})?$")
		{
			m_type = Field.FieldType.SignedCurrency;
			SetValue(0d);
		}
		/// <summary>
		/// NumberStyles.Float does not allow group separators, so "12,5" fails the first parse and
		/// becomes 12.5 on the second. If a string fails both parses, m_value keeps its old value,
		/// but the tag fields are still updated with it.
		/// </summary>
		public override void SetValue(object v) 
		{
			if(v.GetType() == typeof(string))
			{
				double result;
				NumberFormatInfo nfi = new NumberFormatInfo();
				nfi.NumberDecimalSeparator = ".";
				string s = Convert.ToString(v);
				if(Double.TryParse(s,NumberStyles.Float,nfi,out result))
				{
					m_value = result;
					UpdateTagFields(m_tag,m_value);
					return;
				}
				nfi.NumberDecimalSeparator = ",";
				if(Double.TryParse(s,NumberStyles.Float,nfi,out result))
				{
					m_value = result;
					UpdateTagFields(m_tag,m_value);
					return;
				}
			}
			else
			{
				// Non-string input, such as a double, is converted directly.
				m_value = Convert.ToDouble(v);
			}
			UpdateTagFields(m_tag,m_value);
		}
		
	}
}
