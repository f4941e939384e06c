/*
 * Checkbox field: its value is a boolean that is drawn as a cross and edited through an embedded
 * checkbox control. Both drawing paths read the value through Convert.ToBoolean and draw nothing
 * when it is false. Editing copies the value and the field's attribute into the checkbox before
 * the base class shows it.
 */
using System;
using PdfSharp.Drawing;
using System.Windows.Forms;
using System.Drawing;


namespace Pity
{
	/// <summary>
	/// PageCheckedField - pole z polem typu checkbox
	/// draw - rysuje w polu krzyżyk, gdy jest zaznaczone
	/// 
	/// edit - pozwala zaznaczyć lub odznaczyć pole
	/// 
	/// Value - prawda lub fałsz
	/// </summary>
	public class PageCheckedField : PageField
	{
		/// <summary>
		/// Field initializers run before the base constructor, so this checkbox already exists when
		/// Init is called.
		/// </summary>
		private CheckBoxEx m_check = new CheckBoxEx();
		public PageCheckedField(Document doc,RectangleF r,Page p):
			base(doc,r,p,"")
		{
			m_type = Field.FieldType.Boolean;
			SetValue(false);
		}

		/// <summary>
		/// Makes the checkbox the edit control before the base initialization runs.
		/// </summary>
		protected override void Init(Document doc,RectangleF r,Page p)
		{
			m_editControl = m_check;
			m_check.BackColor = System.Drawing.Color.White;
			base.Init(doc,r,p);
		}
		#region overriden method
		/// <summary>
		/// Two diagonals corner to corner form the cross, with a 1-unit pen for PDF output.
		/// </summary>
		protected override void FieldXDraw(XGraphics g, float scale)
		{
			RectangleF r = ScaleRectF(scale);
			if(Convert.ToBoolean(Value))
			{
				g.DrawLine(new XPen(XColors.Black,1),r.Left,r.Top,r.Right,r.Bottom);
				g.DrawLine(new XPen(XColors.Black,1),r.Left,r.Bottom,r.Right,r.Top);
			}
			
		}
		/// <summary>
		/// Screen rendering uses a 2-pixel pen.
		/// </summary>
		protected override void FieldDraw(Graphics g, float scale)
		{
			RectangleF r = ScaleRectF(scale);
			if(Convert.ToBoolean(Value))
			{
				using (Pen pen = new Pen(Color.Black,2))
				{
					g.DrawLine(pen,r.Left,r.Top,r.Right,r.Bottom);
					g.DrawLine(pen,r.Left,r.Bottom,r.Right,r.Top);
				}
			}
			
		}
		/// <summary>
		/// The checkbox is disabled unless the attribute is Normal, so non-Normal fields show but
		/// cannot change.
		/// </summary>
		public override void EditField(float scale)
		{
		
			m_check.CheckAlign = ContentAlignment.MiddleCenter;
			m_check.FlatStyle = FlatStyle.Flat;
			m_check.Checked = Convert.ToBoolean(Value);
			m_check.Text = "";
			m_check.Enabled = m_attribute==FieldAttribute.Normal;
			base.EditField(scale);
		
		}
		#endregion overriden method
	}
}
