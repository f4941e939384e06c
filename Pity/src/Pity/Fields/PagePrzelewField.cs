using System;

using System.Drawing;

namespace Pity.Fields
{
    /// <summary>
    /// Grid text field whose character cells sit 28 units apart at scale 1.
    /// </summary>
    public class PagePrzelewField : PageGridField
    {
        public PagePrzelewField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "")
        {
            m_type = FieldType.String;
            // One character a cell: a value is cut to the cells the rectangle holds.
            m_maxLength = (int)(r.Width / 28f);
        }

        protected override float GetCharOffset(float scale)
        {
            // The offset is divided by the scale, so it shrinks as scale grows; at scale 2 it is
            // 14.
            return 28f / scale;
        }
    }
}
