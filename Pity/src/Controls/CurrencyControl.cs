/*
 * Checks that the text box holds an amount of one to seven digits, optionally followed by a comma
 * and up to two decimals, and exposes that text as a decimal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Controls
{
    public class CurrencyControl : BaseTextBox
    {
        protected override void OnValidating(CancelEventArgs e)
        {
            // "1234,5" and "7," pass, while "12.50" and "12345678" fail; a failure shows the error
            // and sets e.Cancel, which keeps focus in the box.
            System.Text.RegularExpressions.Regex regEx = new Regex("^[0-9]{1,7}(,[0-9]{0,2})?$");
            System.Text.RegularExpressions.Match match = regEx.Match(this.Text);
            if (!match.Success)
            {
                m_err.SetError(this, @"Wpisz kwotę");
                e.Cancel = true;
            }
            else
            {
                m_err.SetError(this, @"");
                e.Cancel = false;
            }

            base.OnValidating(e);
        }

        public decimal Value
        {
            get
            {
                decimal amount = 0;
                // When parsing fails, amount is left at 0 by TryParse, so unparseable text reads
                // as 0.
                decimal.TryParse(Text, out amount);
                return amount;
            }
            set
            {
                // "F2" always writes two decimals in the current culture, e.g. 5 becomes "5.00" or
                // "5,00".
                Text = value.ToString("F2");
            }
        }
    }
}
