/*
 * Turns a filled statement into its e-declaration XML through each form's PitAdapter and reads the
 * result back with XPath under /Deklaracja. NewFilledStatement fills the taxpayer and the tax
 * office, Serialize runs the master's Validate and the adapter, and AssertHeaderAndTaxpayer checks
 * the header and taxpayer blocks shared by every form. The per-form tests then check how values
 * are rewritten: NIP without dashes, upper-case names, ISO dates, a decimal point instead of a
 * comma, ticks as "1", and boxes left empty as absent elements. The last two tests call
 * AdapterHelper.SetField directly and check how it converts a box to the type of the target member
 * and sets its Specified flag.
 */
using System.IO;
using System.Xml;
using Pity.eDek;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// A filled statement turned into the XML of its e-declaration by each form's adapter.
    /// </summary>
    public class EDeklaracjaTests : PityTest
    {
        /// <summary>
        /// A new statement of the type with its taxpayer, tax office (field usField) and the
        /// taxpayer's attachments.
        /// </summary>
        private static Document NewFilledStatement(Documents docs, DocType type, string usField, params DocType[] attachments)
        {
            // true marks the master; each attachment is added as non-master and linked to it, in
            // the order given.
            Document master = docs.AddDocument(true, type, true);
            foreach (DocType attachment in attachments)
                master.AddChild(docs.AddDocument(false, attachment, true));

            // Written with dashes; the declaration is expected to carry the bare digits
            // 1234563218.
            master.GetField("1").SetValue("123-456-32-18");
            master.GetField(usField).SetValue("Pierwszy Urząd Skarbowy w Białymstoku");
            master.GetTagField("Podatnik.Name").SetValue("Kowalski");
            // The assertions read the Podatnik.Surname tag as ImiePierwsze and Podatnik.Name as
            // Nazwisko.
            master.GetTagField("Podatnik.Surname").SetValue("Jan");
            // Entered as day-month-year; expected out as 1970-03-05.
            master.GetTagField("Podatnik.BirdthDate").SetValue("05-03-1970");
            master.GetTagField("Podatnik.Pesel").SetValue("70030512345");
            master.GetTagField("Podatnik.City").SetValue("Warszawa");
            return master;
        }

        private static XmlDocument Serialize(PitAdapter adapter, Documents docs)
        {
            Document master = docs.GetMasterDocument();
            // Recalculates the whole statement first, so derived boxes are set before the adapter
            // reads them.
            master.Validate(null);
            // 123.45m is the amount for the authorisation block, which must come out as "123.45"
            // with a decimal point.
            byte[] bytes = adapter.SerializeDocument(master, docs.GetDocumentCount(), 123.45m);
            XmlDocument xml = new XmlDocument();
            using (MemoryStream ms = new MemoryStream(bytes))
                xml.Load(ms);
            return xml;
        }

        private static string Text(XmlDocument xml, string path)
        {
            XmlNode node = xml.SelectSingleNode("/Deklaracja/" + path);
            // Null rather than an empty string for a missing node, so tests can assert that an
            // element was not written at all.
            return node == null ? null : node.InnerText;
        }

        private static void AssertHeaderAndTaxpayer(XmlDocument xml, string form)
        {
            Assert.Equal(form, Text(xml, "Naglowek/KodFormularza"));
            Assert.Equal("2009", Text(xml, "Naglowek/Rok"));
            // The office name typed into usField must come out as office code 1001.
            Assert.Equal("1001", Text(xml, "Naglowek/KodUrzedu"));
            Assert.Equal("1", Text(xml, "Naglowek/CelZlozenia"));
            Assert.Equal("1234563218", Text(xml, "Podmiot1/OsobaFizyczna/NIP"));
            Assert.Equal("JAN", Text(xml, "Podmiot1/OsobaFizyczna/ImiePierwsze"));
            Assert.Equal("KOWALSKI", Text(xml, "Podmiot1/OsobaFizyczna/Nazwisko"));
            Assert.Equal("1970-03-05", Text(xml, "Podmiot1/OsobaFizyczna/DataUrodzenia"));
            Assert.Equal("70030512345", Text(xml, "Podmiot1/OsobaFizyczna/PESEL"));
            Assert.Equal("WARSZAWA", Text(xml, "Podmiot1/AdresZamieszkania/AdresPol/Miejscowosc"));
            Assert.Equal("1234563218", Text(xml, "DaneAutoryzujace/NIP"));
            Assert.Equal("123.45", Text(xml, "DaneAutoryzujace/Kwota"));
        }

        [Fact]
        public void Pit37WithPitOGivesItsDeclaration()
        {
            Documents docs = new Documents();
            Document pit = NewFilledStatement(docs, DocType.PIT_37_Document, "9", DocType.PIT_O_Document);
            pit.GetField("6.2").SetValue(true);
            pit.GetTagField("Malzonek.Name").SetValue("Kowalska");
            pit.GetField("39").SetValue("40000");
            Document o = pit.ChildDocuments[0];
            o.GetField("13").SetValue("150");
            o.GetField("E1.1").SetValue("Anna");
            o.GetField("E1.5.3").SetValue(true);

            XmlDocument xml = Serialize(new PIT_37.Pit_37_Adapter(), docs);

            AssertHeaderAndTaxpayer(xml, "PIT-37");
            Assert.Equal("14", Text(xml, "Naglowek/WariantFormularza"));
            // The ticked 6.2 is written as its option number, 2.
            Assert.Equal("2", Text(xml, "PozycjeSzczegolowe/P_6"));
            Assert.Equal("KOWALSKA", Text(xml, "Podmiot2/OsobaFizyczna/Nazwisko"));
            Assert.Equal("40000", Text(xml, "PozycjeSzczegolowe/P_39"));
            string zal = "Zalaczniki/Zalacznik_PIT_O/PozycjeSzczegolowe/";
            Assert.Equal("150", Text(xml, zal + "P_13"));
            Assert.Equal("ANNA", Text(xml, zal + "P_E/P_E1"));
            Assert.Equal("1", Text(xml, zal + "P_E/P_E5_3"));
            // An unticked option is left out altogether instead of being written as 0.
            Assert.Null(Text(xml, zal + "P_E/P_E5_4"));
        }

        [Fact]
        public void Pit36WithPitBGivesItsDeclaration()
        {
            Documents docs = new Documents();
            Document pit = NewFilledStatement(docs, DocType.PIT_36_Document, "9",
                DocType.PIT_B_Document, DocType.PIT_ZG_Document, DocType.PIT_SSER_Document);
            pit.GetField("45").SetValue("80000");
            pit.GetField("323.2").SetValue(true);
            pit.GetField("324.1").SetValue(true);
            pit.ChildDocuments[0].GetField("11").SetValue("1200");
            // Entered as day-month-year in the SSE-R attachment; expected as 2009-12-31.
            pit.ChildDocuments[2].GetField("11").SetValue("31-12-2009");

            XmlDocument xml = Serialize(new PIT_36.Pit_36_Adapter(), docs);

            AssertHeaderAndTaxpayer(xml, "PIT-36");
            Assert.Equal("80000", Text(xml, "PozycjeSzczegolowe/P_45"));
            Assert.Equal("1", Text(xml, "PozycjeSzczegolowe/P_311"));
            Assert.Equal("1", Text(xml, "PozycjeSzczegolowe/P_316"));
            Assert.Equal("2", Text(xml, "PozycjeSzczegolowe/P_323"));
            Assert.Equal("1", Text(xml, "PozycjeSzczegolowe/P_324"));
            // The PIT-B's own Podmiot1 block takes the master's NIP.
            Assert.Equal("1234563218", Text(xml, "Zalaczniki/Zalacznik_PIT_B/Podmiot1/NIP"));
            Assert.Equal("1200", Text(xml, "Zalaczniki/Zalacznik_PIT_B/PozycjeSzczegolowe/P_11"));
            Assert.Equal("2009-12-31", Text(xml, "Zalaczniki/Zalacznik_SSE-R/PozycjeSzczegolowe/P_11"));
        }

        [Fact]
        public void Pit38WithPitZgGivesItsDeclaration()
        {
            Documents docs = new Documents();
            Document pit = NewFilledStatement(docs, DocType.PIT_38_Document, "5", DocType.PIT_ZG_Document);
            pit.GetField("21").SetValue("1000,50");
            Document zg = pit.ChildDocuments[0];
            zg.GetField("7").SetValue("Austria");
            zg.GetField("32").SetValue("200");

            XmlDocument xml = Serialize(new PIT_38.Pit_38_Adapter(), docs);

            AssertHeaderAndTaxpayer(xml, "PIT-38");
            Assert.Equal("5", Text(xml, "Naglowek/WariantFormularza"));
            // "1000,50" with a comma becomes the decimal 1000.5.
            Assert.Equal("1000.5", Text(xml, "PozycjeSzczegolowe/P_21"));
            // The country name typed into box 7 is written as the two-letter code AT in P_8.
            Assert.Equal("AT", Text(xml, "Zalaczniki/Zalacznik_PIT_ZG/PozycjeSzczegolowe/P_8"));
            Assert.Equal("200", Text(xml, "Zalaczniki/Zalacznik_PIT_ZG/PozycjeSzczegolowe/P_32"));
        }

        [Fact]
        public void Pit39GivesItsDeclaration()
        {
            Documents docs = new Documents();
            Document pit = NewFilledStatement(docs, DocType.PIT_39_Document, "5");
            pit.GetField("21").SetValue("5000");

            XmlDocument xml = Serialize(new PIT_39.Pit_39_Adapter(), docs);

            AssertHeaderAndTaxpayer(xml, "PIT-39");
            Assert.Equal("5000", Text(xml, "PozycjeSzczegolowe/P_21"));
            // With no attachments the whole Zalaczniki element is absent.
            Assert.Null(Text(xml, "Zalaczniki"));
        }

        [Fact]
        public void Pit36LWithPitZgGivesItsDeclaration()
        {
            Documents docs = new Documents();
            Document pit = NewFilledStatement(docs, DocType.PIT_36L_Document, "5", DocType.PIT_ZG_Document);
            pit.GetField("22").SetValue(true);
            pit.GetField("24").SetValue("2500");
            pit.ChildDocuments[0].GetField("30").SetValue("300");

            XmlDocument xml = Serialize(new PIT_36L.Pit_36L_Adapter(), docs);

            AssertHeaderAndTaxpayer(xml, "PIT-36L");
            // Only the ticked one of 21 and 22 is written.
            Assert.Null(Text(xml, "PozycjeSzczegolowe/P_21"));
            Assert.Equal("1", Text(xml, "PozycjeSzczegolowe/P_22"));
            Assert.Equal("2500", Text(xml, "PozycjeSzczegolowe/P_24"));
            Assert.Equal("300", Text(xml, "Zalaczniki/Zalacznik_PIT_ZG/PozycjeSzczegolowe/P_30"));
        }

        [Fact]
        public void SetFieldConvertsToTheMemberTypeAndMarksWhatIsFilled()
        {
            Document doc = NewStatement(DocType.PIT_36L_Document).GetMasterDocument();
            doc.GetField("21").SetValue(true);
            doc.GetField("24").SetValue("12,34");
            doc.GetField("23").SetValue("2008");
            PIT_36L.PozycjeSzczegolowe target = new PIT_36L.PozycjeSzczegolowe();

            // 22 and 27 are left empty in the document, which shows how an empty box is written.
            foreach (int n in new int[] { 21, 22, 23, 24, 27 })
                AdapterHelper.SetField(doc, target, n);

            // A ticked box becomes sbyte 1 and sets its Specified flag.
            Assert.Equal((sbyte)1, target.P_21);
            Assert.True(target.P_21Specified);
            Assert.False(target.P_22Specified);
            Assert.Equal("2008", target.P_23);
            // "12,34" with a comma is parsed to the decimal 12.34.
            Assert.Equal(12.34m, target.P_24);
            Assert.Equal(0m, target.P_27);
            // An empty numeric box leaves the member at 0 with Specified false, so it is not
            // written.
            Assert.False(target.P_27Specified);

            doc.GetField("23").SetValue("");
            AdapterHelper.SetField(doc, target, 23);
            // A string member set from an empty box becomes null, not an empty string.
            Assert.Null(target.P_23);
        }

        [Fact]
        public void SetFieldSkipsPositionsTheTargetOrTheDocumentLacks()
        {
            Document doc = NewStatement(DocType.PIT_38_Document).GetMasterDocument();
            doc.GetField("27").SetValue("100");
            PIT_38.PozycjeSzczegolowe target = new PIT_38.PozycjeSzczegolowe();

            // Position 27 has no matching member in this target and 300 has no box in the
            // document; neither call throws, and Item keeps its default.
            AdapterHelper.SetField(doc, target, 27);
            AdapterHelper.SetField(doc, target, 300);

            Assert.Equal(0m, target.Item);
        }
    }
}
