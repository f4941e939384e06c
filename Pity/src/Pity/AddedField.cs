/*
 * Generated field that starts as a Normal-attribute Double holding zero, stored as a double.
 */
using System.Windows.Forms;
using PdfSharp.Drawing;

namespace Pity
{
	/// <summary>
	/// Pole wygenerowane
	/// </summary>
	public class AddedField : Field
	{
		public AddedField():base()
		{
			m_type = FieldType.Double;
			m_attribute = FieldAttribute.Normal;
			m_value = 0d;
		}
	}
}
