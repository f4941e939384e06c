/*
 * Declares the XmlSerializer shapes PIT-36 uses for its own header and for attachments whose
 * content differs from the PIT-36L ones. PIT/B, PIT/Z and PIT/ZG each gain a Podmiot1 identity,
 * and PIT/M and SSE-R get their headers and boxes. Inside namespace PIT_36, these classes take
 * precedence over same-named PIT_36L types brought in by the using directive. Constructors only
 * stamp fixed attribute values; nested objects, and variants without a default, are left for the
 * caller.
 */
using System;
using System.Xml.Serialization;
using PIT_36L;

namespace PIT_36
{
    /// <summary>
    /// Header of the PIT-36 declaration.
    /// </summary>
    [Serializable]
    public class TNaglowek
    {
        /// <summary>
        /// Null until assigned, and XmlSerializer omits a null element, so callers create the form
        /// code object themselves.
        /// </summary>
        public TNaglowekKodFormularza KodFormularza;

        public sbyte WariantFormularza;

        public TNaglowekCelZlozenia CelZlozenia;

        /// <summary>
        /// The year is held as a string marked gYear, so the caller supplies it already as year
        /// text.
        /// </summary>
        [XmlElement(DataType = "gYear")]
        public string Rok;

        public string KodUrzedu;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowekKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        [XmlAttribute]
        public string kodPodatku;

        [XmlAttribute(DataType = "token")]
        public string rodzajZobowiazania;

        [XmlText]
        public TKodFormularza Value;

        /// <summary>
        /// Fixes the system code, tax code PIT and liability kind Z for PIT-36; Value is not set
        /// here, so the enum's default member is what gets written.
        /// </summary>
        public TNaglowekKodFormularza()
        {
            this.kodSystemowy = "PIT-36 (14)";
            this.kodPodatku = "PIT";
            this.rodzajZobowiazania = "Z";
        }
    }

    /// <summary>
    /// Purpose of the filing: 1 a return, 2 a correction (box 10 of the form).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowekCelZlozenia
    {
        [XmlAttribute]
        public string poz;

        [XmlText]
        public sbyte Value;

        public TNaglowekCelZlozenia()
        {
            // Pins the purpose to box P_10, where the PIT-36L header uses P_6; Value stays 0 until
            // the caller sets it.
            this.poz = "P_10";
        }
    }

    /// <summary>
    /// PIT/B attachment of PIT-36: the PIT-36L one plus the person it belongs to.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_B
    {
        public TNaglowek_PIT_B Naglowek;

        /// <summary>
        /// PIT_36L.Zalacznik_PIT_B has no slot for an identity, so each PIT/B here names the person
        /// it covers, which lets the declaration carry several of them.
        /// </summary>
        public Pity.eDek.TIdentyfikatorOsobyFizycznej Podmiot1;

        public Zalacznik_PIT_BPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <summary>
    /// PIT/Z attachment of PIT-36, with the person it belongs to.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_Z
    {
        public TNaglowek_PIT_Z Naglowek;

        /// <summary>
        /// As with PIT/B, the identity ties each PIT/Z in the declaration's array to one person.
        /// </summary>
        public Pity.eDek.TIdentyfikatorOsobyFizycznej Podmiot1;

        public Zalacznik_PIT_ZPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <summary>
    /// PIT/ZG attachment of PIT-36, with the person it belongs to; boxes 9..29 are the PIT-36
    /// ones.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_ZG
    {
        public TNaglowek_PIT_ZG Naglowek;

        public Pity.eDek.TIdentyfikatorOsobyFizycznej Podmiot1;

        public Zalacznik_PIT_ZGPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_ZGPozycjeSzczegolowe
    {
        /// <summary>
        /// P_8 is the only string; the decimal boxes have no Specified flags and are always
        /// written, as 0 when unset.
        /// </summary>
        public string P_8;
        public decimal P_9;
        public decimal P_10;
        public decimal P_11;
        public decimal P_12;
        public decimal P_13;
        public decimal P_14;
        public decimal P_15;
        public decimal P_16;
        public decimal P_17;
        public decimal P_18;
        public decimal P_19;
        public decimal P_20;
        public decimal P_21;
        public decimal P_22;
        public decimal P_23;
        public decimal P_24;
        public decimal P_25;
        public decimal P_26;
        public decimal P_27;
        public decimal P_28;
        public decimal P_29;
    }

    /// <summary>
    /// PIT/M attachment (income of minor children): the child 7..9, then the amounts.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_M
    {
        public TNaglowek_PIT_M Naglowek;

        /// <summary>
        /// Podmiot1 is the child's identity, serialized with the same fields as every
        /// TIdentyfikatorOsobyFizycznej.
        /// </summary>
        public Zalacznik_PIT_MPodmiot1 Podmiot1;

        public Zalacznik_PIT_MPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <summary>
    /// Has no constructor, so WariantFormularza is written as 0 until assigned.
    /// </summary>
    [Serializable]
    public class TNaglowek_PIT_M
    {
        public TNaglowek_PIT_MKodFormularza KodFormularza;

        public sbyte WariantFormularza;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_MKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        [XmlText]
        public TKodFormularza_M Value;

        public TNaglowek_PIT_MKodFormularza()
        {
            // Only the attribute is fixed; Value is the enum's default member unless set.
            this.kodSystemowy = "PIT/M (4)";
        }
    }

    /// <summary>
    /// The person of a PIT/M: the same data as every other identity.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_MPodmiot1 : Pity.eDek.TIdentyfikatorOsobyFizycznej
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_MPozycjeSzczegolowe
    {
        public string P_7;
        public string P_8;
        /// <summary>
        /// DataType date writes only the year-month-day part, dropping any time; an unset field
        /// writes DateTime.MinValue as 0001-01-01.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime P_9;
        public decimal P_10;
        public decimal P_11;
        public decimal P_12;
        public decimal P_13;
        public decimal P_14;
        public decimal P_15;
        public decimal P_16;
        public decimal P_17;
        public decimal P_18;
        public decimal P_19;
        public decimal P_20;
        public decimal P_21;
        public decimal P_22;
        public decimal P_23;
        public decimal P_24;
        public decimal P_25;
        public decimal P_26;
        public decimal P_27;
        public decimal P_28;
        /// <summary>
        /// P_29 is a small integer among the amounts, limited to the sbyte range -128 to 127.
        /// </summary>
        public sbyte P_29;
        public decimal P_30;
        public decimal P_31;
    }

    /// <summary>
    /// SSE-R attachment (income from a special economic zone).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Zalacznik_SSE-R", Namespace = "", IsNullable = false)]
    public class Zalacznik_SSER
    {
        public TNaglowek_SSER Naglowek;

        public Zalacznik_SSERPodmiot1 Podmiot1;

        public Zalacznik_SSERPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <summary>
    /// Has no constructor, so WariantFormularza is 0 unless assigned, and both period objects are
    /// null until created.
    /// </summary>
    [Serializable]
    public class TNaglowek_SSER
    {
        public TNaglowek_SSERKodFormularza KodFormularza;

        public sbyte WariantFormularza;

        /// <summary>
        /// Each end of the period is its own object so that its poz attribute can name the box it
        /// fills.
        /// </summary>
        public TNaglowek_SSEROkresOd OkresOd;

        public TNaglowek_SSEROkresDo OkresDo;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_SSERKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        [XmlText]
        public TKodFormularza_R Value;

        public TNaglowek_SSERKodFormularza()
        {
            // Only the attribute is fixed; Value is left at the enum's default member.
            this.kodSystemowy = "SSE-R (2)";
        }
    }

    /// <summary>
    /// First day of the period the SSE-R covers (box 4).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_SSEROkresOd
    {
        [XmlAttribute]
        public string poz;

        /// <summary>
        /// Written as a date only, so any time of day set on Value is dropped.
        /// </summary>
        [XmlText(DataType = "date")]
        public DateTime Value;

        public TNaglowek_SSEROkresOd()
        {
            this.poz = "P_4";
        }
    }

    /// <summary>
    /// Last day of the period the SSE-R covers (box 5).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_SSEROkresDo
    {
        [XmlAttribute]
        public string poz;

        [XmlText(DataType = "date")]
        public DateTime Value;

        public TNaglowek_SSEROkresDo()
        {
            this.poz = "P_5";
        }
    }

    /// <summary>
    /// The person of an SSE-R, taken from its master form.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_SSERPodmiot1
    {
        /// <summary>
        /// Typed as object with one allowed type: XmlSerializer writes an OsobaFizyczna element
        /// when Item holds a TIdentyfikatorOsobyFizycznej, omits it when null, and throws
        /// InvalidOperationException for any other type.
        /// </summary>
        [XmlElement("OsobaFizyczna", typeof(Pity.eDek.TIdentyfikatorOsobyFizycznej))]
        public object Item;
    }
}
