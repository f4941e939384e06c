using System;
using System.Xml.Serialization;

namespace Pity.eDek
{
    /// <summary>
    /// Identity of a natural person in every declaration and attachment.
    /// </summary>
    [Serializable]
    public class TIdentyfikatorOsobyFizycznej
    {
        public string NIP;

        public string ImiePierwsze;

        public string Nazwisko;

        [XmlElement(DataType = "date")]
        public DateTime DataUrodzenia;

        public string PESEL;
    }

    /// <summary>
    /// Home address of a person (Podmiot.AdresZamieszkania).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TOsobaFizycznaAdresZamieszkania
    {
        [XmlAttribute]
        public string rodzajAdresu;

        public TAdresPolski AdresPol;

        public TOsobaFizycznaAdresZamieszkania()
        {
            this.rodzajAdresu = "RAD";
        }
    }

    /// <summary>
    /// An address in Poland.
    /// </summary>
    [Serializable]
    public class TAdresPolski
    {
        public TKodKraju KodKraju;

        public string Wojewodztwo;

        public string Powiat;

        public string Gmina;

        public string Ulica;

        public string NrDomu;

        public string NrLokalu;

        public string Miejscowosc;

        public string KodPocztowy;

        public string Poczta;
    }

    /// <summary>
    /// Country code of an address.
    /// </summary>
    [Serializable]
    public enum TKodKraju
    {
        PL,
    }
}
