/*
 * Tests the transfer slip built for a statement: it takes the tax office, the account, the amount,
 * the payer and the form symbol from the statement, and its amount is 0,00 when the form has no
 * tax to pay.
 */
using Xunit;

namespace Pity.Tests
{
    public class PrzelewTests : PityTest
    {
        [Fact]
        public void SlipOfAPit37PaysItsTaxToItsOffice()
        {
            using (FormMain form = new FormMain())
            {
                Document pit = form.NewStatement(DocType.PIT_37_Document);
                pit.GetField("9").SetValue("Pierwszy Urząd Skarbowy w Białymstoku");
                pit.GetField("11").SetValue("Wąsik");
                pit.GetField("12").SetValue("Józef");
                pit.GetField("39").SetValue("50000,00");
                pit.Validate(null);

                // The slip is created for the statement that is open at that moment and becomes
                // the document shown in the main view.
                Document slip = form.NewPrzelew();

                Assert.Same(pit, slip.MasterDocument);
                Assert.Same(slip, form.DocItemView.GetDocument());
                // The office name is put in capitals and split at a word boundary across boxes 1
                // and 2.
                Assert.Equal("PIERWSZY URZĄD SKARBOWY W", slip.GetField("1").Value);
                Assert.Equal("BIAŁYMSTOKU", slip.GetField("2").Value);
                Assert.Equal("06101010100001000000001013", slip.GetField("3").Value);
                Assert.Equal("7888,00", slip.GetField("4").Value);
                // Only the start is checked, because the payer box holds more than the surname and
                // the first name.
                Assert.StartsWith("WĄSIK JÓZEF", (string)slip.GetField("5").Value);
                Assert.Equal("09R", slip.GetField("9").Value);
                Assert.Equal("PIT37", slip.GetField("10").Value);
            }
        }

        [Fact]
        public void SlipOfAFormWithNothingToPayHasAZeroAmount()
        {
            // NIP-B has no tax box, so the slip has nothing to copy into its amount.
            Documents docs = NewStatement(DocType.NIP_B_Document);
            // The slip is added straight to the document set, without the main window.
            Document slip = docs.AddDocument(false, DocType.Przelew_Document, true);
            Assert.Equal("0,00", slip.GetField("4").Value);
        }
    }
}
