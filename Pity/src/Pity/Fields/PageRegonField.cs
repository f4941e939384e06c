/*
 * Checks a REGON entry on a page grid field: the input must be 7, 9 or 14 digits, and its last
 * digit must equal a weighted sum of the other digits modulo 11, with a remainder of 10 accepting
 * 0. The constructor passes the length pattern to the base class. Validate matches the input
 * against m_regex, then calls CheckRegon, and throws an exception with a Polish message if either
 * step fails.
 */
using System;
using System.Drawing;

namespace Pity.Fields
{
    public class PageRegonField : PageGridField
    {
        /// <summary>
        /// Each alternative is anchored on its own, so the input must be exactly 7, 9 or 14 digits.
        /// </summary>
        public PageRegonField(Document doc, RectangleF r, Page p) : base(doc, r, p, @"^[0-9]{7}$|^[0-9]{9}$|^[0-9]{14}$") { m_type = FieldType.Regon; }

        protected override void Validate(string input)
        {
            System.Text.RegularExpressions.Match match = m_regex.Match(input);
            // Failing here first means CheckRegon only gets digit strings, which its
            // Convert.ToInt32 calls rely on.
            if (!match.Success) throw new System.Exception("Wpisz REGON");
            if(!CheckRegon(input)) throw new System.Exception("Wpisany numer REGON jest nieprawidłowy");
            
        }

        private bool CheckRegon(string regon)
        {
            // Stays false and serves as the failure result; the success paths return true
            // directly.
            bool res = false;

            if (regon.Length == 7)
            {
                int Regon_1 = Convert.ToInt32(regon.Substring(0, 1));
                int Regon_2 = Convert.ToInt32(regon.Substring(1, 1));
                int Regon_3 = Convert.ToInt32(regon.Substring(2, 1));
                int Regon_4 = Convert.ToInt32(regon.Substring(3, 1));
                int Regon_5 = Convert.ToInt32(regon.Substring(4, 1));
                int Regon_6 = Convert.ToInt32(regon.Substring(5, 1));
                int Regon_7 = Convert.ToInt32(regon.Substring(6, 1));
                // Weights 2 to 7 cover the first six digits; for 1234562 the sum is 112, and 112 %
                // 11 = 2 matches the last digit.
                int SumRegon = Regon_1 * 2 + Regon_2 * 3 + Regon_3 * 4 + Regon_4 * 5 + Regon_5 * 6 + Regon_6 * 7;

                // As for the other lengths, a remainder of 10 pairs with a check digit of 0.
                if (SumRegon % 11 == 10 && Regon_7 == 0)
                {
                    return true;
                }

                // On a match this block ends, the later length tests fail, and control reaches the
                // final return true.
                if (SumRegon % 11 != Regon_7)
                {
                    return res;
                }
            }

            if (regon.Length == 9)
            {
                int Regon_1 = Convert.ToInt32(regon.Substring(0, 1));
                int Regon_2 = Convert.ToInt32(regon.Substring(1, 1));
                int Regon_3 = Convert.ToInt32(regon.Substring(2, 1));
                int Regon_4 = Convert.ToInt32(regon.Substring(3, 1));
                int Regon_5 = Convert.ToInt32(regon.Substring(4, 1));
                int Regon_6 = Convert.ToInt32(regon.Substring(5, 1));
                int Regon_7 = Convert.ToInt32(regon.Substring(6, 1));
                int Regon_8 = Convert.ToInt32(regon.Substring(7, 1));
                int Regon_9 = Convert.ToInt32(regon.Substring(8, 1));
                // Weights are 8, 9, 2, 3, 4, 5, 6, 7; for 123456785 the sum is 192, and 192 % 11 =
                // 5 matches the check digit.
                int SumRegon = Regon_1 * 8 + Regon_2 * 9 + Regon_3 * 2 + Regon_4 * 3 + Regon_5 * 4 + Regon_6 * 5 + Regon_7 * 6 + Regon_8 * 7;

                if (SumRegon % 11 == 10 && Regon_9 == 0)
                {
                    return true;
                }

                if (SumRegon % 11 != Regon_9)
                {
                    return res;
                }

            }

            if (regon.Length == 14)
            {
                int Regon_1 = Convert.ToInt32(regon.Substring(0, 1));
                int Regon_2 = Convert.ToInt32(regon.Substring(1, 1));
                int Regon_3 = Convert.ToInt32(regon.Substring(2, 1));
                int Regon_4 = Convert.ToInt32(regon.Substring(3, 1));
                int Regon_5 = Convert.ToInt32(regon.Substring(4, 1));
                int Regon_6 = Convert.ToInt32(regon.Substring(5, 1));
                int Regon_7 = Convert.ToInt32(regon.Substring(6, 1));
                int Regon_8 = Convert.ToInt32(regon.Substring(7, 1));
                int Regon_9 = Convert.ToInt32(regon.Substring(8, 1));
                int Regon_10 = Convert.ToInt32(regon.Substring(9, 1));
                int Regon_11 = Convert.ToInt32(regon.Substring(10, 1));
                int Regon_12 = Convert.ToInt32(regon.Substring(11, 1));
                int Regon_13 = Convert.ToInt32(regon.Substring(12, 1));
                int Regon_14 = Convert.ToInt32(regon.Substring(13, 1));

                // Weights run 2, 4, 8, 5, then 9, 7, 3, 6, 1, 2, 4, 8; the fifth digit is left
                // out, so it acts as weight zero.
                int SumRegon = Regon_1 * 2 + Regon_2 * 4 + Regon_3 * 8 + Regon_4 * 5 + Regon_6 * 9 + Regon_7 * 7 + Regon_8 * 3 + Regon_9 * 6 + Regon_10 + Regon_11 * 2 + Regon_12 * 4 + Regon_13 * 8;

                if (SumRegon % 11 == 10 && Regon_14 == 0)
                {
                    return true;
                }

                if (SumRegon % 11 != Regon_14)
                {
                    return res;
                }
            }
            // Reached after a matching check digit, and also for any length other than 7, 9 or 14.
            return true;
        }
    }
}
