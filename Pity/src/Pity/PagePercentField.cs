using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Percentage from 0 to 100 with up to two decimals after a comma.
    /// </summary>
    public class PagePercentField : PageDoubleField
    {
        public PagePercentField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^(100(,0{0,2})?|[0-9]{1,2}(,[0-9]{0,2})?)$")
        {
        }
    }
}
