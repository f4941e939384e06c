using System;
using System.Xml.Serialization;

namespace Sign
{
    /// <summary>
    /// Authorises a declaration sent without an electronic signature: the taxpayer's NIP or
    /// PESEL, names, birth date and an amount (kwota) the taxpayer states.
    /// </summary>
    [Serializable]
    public class DaneAutoryzujace
    {
        public string NIP;

        public string PESEL;

        public string ImiePierwsze;

        public string Nazwisko;

        [XmlElement(DataType = "date")]
        public DateTime DataUrodzenia;

        public decimal Kwota;
    }
}
