using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace Pity
{
    public class PagePeselField : PageGridField
    {
        public PagePeselField() : base(@"^[0-9]{11}$")
        {
        	m_type = FieldType.Pesel;
        }

        public PagePeselField(Document doc, RectangleF r, Page p) :
                  base(doc, r, p, @"^[0-9]{11}$")
        {
            m_type = FieldType.Pesel;
        }

        protected override void Validate(string input)
        {
            Match match = m_regex.Match(input);
            if(!match.Success)
                throw new Exception("Wpisz PESEL");

            if(!CheckPesel(input))
                throw new Exception("Wpisany numer PESEL jest nieprawidłowy");
        }

        private bool CheckPesel(string pesel)
        {
        	// The checksum uses weights 1,3,7,9 repeated over the 11 digits, and the total must
        	// end in 0. For example, 44051401458 gives 90.
        	pesel = pesel.Trim();

        	try
        	{
	            // A non-digit makes Convert throw, and the catch treats that as an invalid number.
	            int iSum = Convert.ToInt32(pesel.Substring(0, 1));
	            iSum += Convert.ToInt32(pesel.Substring(1, 1)) * 3;
	            iSum += Convert.ToInt32(pesel.Substring(2, 1)) * 7;
	            iSum += Convert.ToInt32(pesel.Substring(3, 1)) * 9;
	            iSum += Convert.ToInt32(pesel.Substring(4, 1));
	            iSum += Convert.ToInt32(pesel.Substring(5, 1)) * 3;
	            iSum += Convert.ToInt32(pesel.Substring(6, 1)) * 7;
	            iSum += Convert.ToInt32(pesel.Substring(7, 1)) * 9;
	            iSum += Convert.ToInt32(pesel.Substring(8, 1));
	            iSum += Convert.ToInt32(pesel.Substring(9, 1)) * 3;
	            iSum += Convert.ToInt32(pesel.Substring(10, 1));
	
	            string strSum =  string.Format("{0}", iSum);
	            if (strSum.Substring(strSum.Length - 1, 1) != "0")
	            {
	            	return false;
	            }
        	}
        	catch 
        	{
        		return false;
        	}
            
            return true;
        }
    }
}
