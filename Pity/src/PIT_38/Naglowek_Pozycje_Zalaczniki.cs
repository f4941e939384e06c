/*
 * Declares the XML shapes for the PIT-38 declaration: its header, the detailed boxes from 21 on,
 * the list of attachments and the PIT/ZG attachment. The form-code constructor presets all three
 * header attributes. Where the form lets the filer use one of two boxes, PozycjeSzczegolowe keeps
 * one decimal field with two possible element names. A companion enum field chooses which name
 * XmlSerializer writes, so the value and the enum must be set together.
 */
using System;
using System.Xml.Serialization;
using PIT_36L;

namespace PIT_38
{
    /// <summary>
    /// Header of the PIT-38 declaration; CelZlozenia is the PIT-36L one (box 6).
    /// </summary>
    [Serializable]
    public class TNaglowek
    {
        public TNaglowekKodFormularza KodFormularza;

        public sbyte WariantFormularza;

        public TNaglowekCelZlozenia CelZlozenia;

        /// <summary>
        /// Written as xs:gYear, so the string must hold a year alone, with no month or day.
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

        /// <summary>
        /// Serialized as xs:token, so the value should have no leading, trailing or repeated
        /// spaces.
        /// </summary>
        [XmlAttribute(DataType = "token")]
        public string rodzajZobowiazania;

        [XmlText]
        public TKodFormularza Value;

        public TNaglowekKodFormularza()
        {
            // All three attributes are preset here, and Value already defaults to PIT38, the only
            // member of TKodFormularza, so callers do not set the form code.
            this.kodSystemowy = "PIT-38 (5)";
            this.kodPodatku = "PIT";
            this.rodzajZobowiazania = "Z";
        }
    }

    /// <summary>
    /// Boxes of the PIT-38 form from box 21 on.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PozycjeSzczegolowe
    {
        public decimal P_21;
        public decimal P_22;
        public decimal P_23;
        public decimal P_24;
        public decimal P_25;
        public decimal P_26;
        /// <summary>
        /// Written as P_27 or P_28 according to ItemElementName; that enum defaults to its first
        /// member, so Item goes out as P_27 unless ItemElementName is set to P_28.
        /// </summary>
        [XmlElement("P_27", typeof(decimal))]
        [XmlElement("P_28", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public decimal Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
        public decimal P_29;
        public decimal P_30;
        public decimal P_31;
        public decimal P_32;
        public decimal P_33;
        public decimal P_34;
        /// <summary>
        /// Same pattern for boxes 35 and 36, chosen by Item1ElementName.
        /// </summary>
        [XmlElement("P_35", typeof(decimal))]
        [XmlElement("P_36", typeof(decimal))]
        [XmlChoiceIdentifier("Item1ElementName")]
        public decimal Item1;
        [XmlIgnore]
        public Item1ChoiceType Item1ElementName;
        public decimal P_37;
        public decimal P_38;
        public decimal P_39;
        public decimal P_40;
        public decimal P_41;
        /// <summary>
        /// Item2 and Item3 follow the same pattern for boxes 42/43 and 44/45.
        /// </summary>
        [XmlElement("P_42", typeof(decimal))]
        [XmlElement("P_43", typeof(decimal))]
        [XmlChoiceIdentifier("Item2ElementName")]
        public decimal Item2;
        [XmlIgnore]
        public Item2ChoiceType Item2ElementName;
        [XmlElement("P_44", typeof(decimal))]
        [XmlElement("P_45", typeof(decimal))]
        [XmlChoiceIdentifier("Item3ElementName")]
        public decimal Item3;
        [XmlIgnore]
        public Item3ChoiceType Item3ElementName;
        public decimal P_46;
        public decimal P_47;
        public decimal P_48;
        public decimal P_49;
        public decimal P_50;
        public decimal P_51;
        public decimal P_52;
        public decimal P_53;
        public decimal P_54;
        public decimal P_55;
        public decimal P_56;
        public decimal P_57;
        public string P_58;
        public string P_59;
        public decimal P_60;
        public string P_61;
        public string P_62;
        /// <summary>
        /// P_63 and P_64 are written only when their Specified flags are true.
        /// </summary>
        public sbyte P_63;
        [XmlIgnore]
        public bool P_63Specified;
        public sbyte P_64;
        [XmlIgnore]
        public bool P_64Specified;
        public string P_65;
    }

    /// <summary>
    /// The attachments PIT-38 takes.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DeklaracjaZalaczniki
    {
        /// <summary>
        /// Each PIT/ZG goes out as a repeated Zalacznik_PIT_ZG element with no wrapper; a null
        /// array writes none.
        /// </summary>
        [XmlElement("Zalacznik_PIT_ZG")]
        public Zalacznik_PIT_ZG[] Zalacznik_PIT_ZG;
    }

    /// <summary>
    /// PIT/ZG attachment of PIT-38; its boxes are 32 and 33.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_ZG
    {
        public TNaglowek_PIT_ZG Naglowek;

        public Zalacznik_PIT_ZGPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_ZGPozycjeSzczegolowe
    {
        public string P_8;
        public decimal P_32;
        public decimal P_33;
    }
}
