using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Pity.eDek
{
    /// <summary>
    /// Base of the main forms' adapters: each turns a filled statement into the XML of its
    /// e-declaration. The static helpers read the parts every form shares (tax office, taxpayer,
    /// address, dates) and are also called by the attachments' adapters.
    /// </summary>
    public abstract class PitAdapter
    {
        /// <summary>
        /// Builds the declaration of doc, with its attachments when the statement holds more than
        /// one document, signed by the authorisation data with kwota, and returns its XML bytes.
        /// </summary>
        public abstract byte[] SerializeDocument(Document doc, int docCount, decimal kwota);

        /// <summary>
        /// The code of the tax office chosen in the field (the third column of USCodes.txt).
        /// </summary>
        public static string GetUsCode(Document doc, string fieldName)
        {
            return ((PageUSField)doc.GetField(fieldName)).GetCodeNumber();
        }

        /// <summary>
        /// The two-letter code of the country chosen in the field (the first column of
        /// CountryCode.txt).
        /// </summary>
        public static string GetCountryCode(Document doc, string fieldName)
        {
            return ((PageCountryField)doc.GetField(fieldName)).GetCodeNumber();
        }

        /// <summary>
        /// A date field's text, dd-mm-rrrr; an empty field gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetDate(string date)
        {
            if (String.IsNullOrEmpty(date))
                return DateTime.MinValue;
            return DateTime.ParseExact(date, "d-M-yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NIP, names, birth date and PESEL of the person ("Podatnik" or "Malzonek") from the
        /// document's fields tagged for that person; an empty NIP or PESEL is left out.
        /// </summary>
        public static TIdentyfikatorOsobyFizycznej GetIdentyfikatorOsobyFizycznej(string person, Document doc)
        {
            TIdentyfikatorOsobyFizycznej id = new TIdentyfikatorOsobyFizycznej();
            string nip = GetTagText(doc, person + ".Nip");
            if (nip != null)
                id.NIP = nip.Replace("-", "");
            id.ImiePierwsze = GetTagText(doc, person + ".Surname");
            id.Nazwisko = GetTagText(doc, person + ".Name");
            id.DataUrodzenia = GetDate(GetTagText(doc, person + ".BirdthDate"));
            id.PESEL = GetTagText(doc, person + ".Pesel");
            return id;
        }

        /// <summary>
        /// The person's home address from the tagged fields; the country box offers only Polska,
        /// so the address is always a Polish one.
        /// </summary>
        public static TOsobaFizycznaAdresZamieszkania GetOsobaFizycznaAdresZamieszkania(string person, Document doc)
        {
            TAdresPolski adres = new TAdresPolski();
            adres.KodKraju = TKodKraju.PL;
            adres.Wojewodztwo = GetTagText(doc, person + ".Wojewodztwo");
            adres.Powiat = GetTagText(doc, person + ".Powiat");
            adres.Gmina = GetTagText(doc, person + ".Gmina");
            adres.Ulica = GetTagText(doc, person + ".Street");
            adres.NrDomu = GetTagText(doc, person + ".NrDomu");
            adres.NrLokalu = GetTagText(doc, person + ".NrLokalu");
            adres.Miejscowosc = GetTagText(doc, person + ".City");
            adres.KodPocztowy = GetTagText(doc, person + ".PostCode");
            adres.Poczta = GetTagText(doc, person + ".Poczta");

            TOsobaFizycznaAdresZamieszkania result = new TOsobaFizycznaAdresZamieszkania();
            result.AdresPol = adres;
            return result;
        }

        /// <summary>
        /// The data that authorises a declaration sent without a signature: the taxpayer's NIP
        /// (or PESEL when there is no NIP), names, birth date and the amount kwota.
        /// </summary>
        public static Sign.DaneAutoryzujace GetDaneAutoryzujące(Document doc, decimal kwota)
        {
            TIdentyfikatorOsobyFizycznej id = GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
            Sign.DaneAutoryzujace dane = new Sign.DaneAutoryzujace();
            if (id.NIP != null)
                dane.NIP = id.NIP;
            else
                dane.PESEL = id.PESEL;
            dane.ImiePierwsze = id.ImiePierwsze;
            dane.Nazwisko = id.Nazwisko;
            dane.DataUrodzenia = id.DataUrodzenia;
            dane.Kwota = kwota;
            return dane;
        }

        /// <summary>
        /// The object serialized as type t into UTF-8 XML bytes (no byte order mark).
        /// </summary>
        public static byte[] GetBuffer(object obj, Type t)
        {
            XmlSerializer serializer = new XmlSerializer(t);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(ms, settings))
                    serializer.Serialize(w, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The text of the field with the tag, or null when there is none or it is empty.
        /// </summary>
        private static string GetTagText(Document doc, string tag)
        {
            PageField field = doc.GetTagField(tag);
            if (field == null || field.Value == null)
                return null;
            string text = field.Value.ToString();
            return text.Length == 0 ? null : text;
        }
    }
}
