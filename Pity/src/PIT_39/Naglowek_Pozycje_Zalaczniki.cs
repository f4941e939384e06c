/*
 * Declares the XML shapes for the PIT-39 declaration: the header, the detailed boxes from 21 on,
 * the attachment list and the PIT/ZG attachment. It mirrors the PIT-38 types in its own namespace
 * with different box numbers. There are two choice pairs, 35/36 and 37/38, each a single decimal
 * whose written element name comes from a companion enum field. P_56 and P_57 carry Specified
 * flags. The form-code constructor presets all header attributes, and Value defaults to PIT39.
 */
using System;
using System.Xml.Serialization;
using PIT_36L;

namespace PIT_39
{
    /// <summary>
    /// Header of the PIT-39 declaration; CelZlozenia is the PIT-36L one (box 6).
    /// </summary>
    [Serializable]
    public class TNaglowek
    {
        public TNaglowekKodFormularza KodFormularza;

        public sbyte WariantFormularza;

        public TNaglowekCelZlozenia CelZlozenia;

        /// <summary>
        /// xs:gYear: the string must hold just a year.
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

        public TNaglowekKodFormularza()
        {
            // Preset here, so the attributes are correct whenever the object comes from new.
            this.kodSystemowy = "PIT-39 (1)";
            this.kodPodatku = "PIT";
            this.rodzajZobowiazania = "Z";
        }
    }

    /// <summary>
    /// Boxes of the PIT-39 form from box 21 on.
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
        public decimal P_27;
        public decimal P_28;
        public decimal P_29;
        public decimal P_30;
        public decimal P_31;
        public decimal P_32;
        public decimal P_33;
        public decimal P_34;
        /// <summary>
        /// Written as P_35 or P_36 according to ItemElementName, which defaults to P_35; set both
        /// together.
        /// </summary>
        [XmlElement("P_35", typeof(decimal))]
        [XmlElement("P_36", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public decimal Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
        /// <summary>
        /// Same for boxes 37 and 38 through Item1ElementName, defaulting to P_37.
        /// </summary>
        [XmlElement("P_37", typeof(decimal))]
        [XmlElement("P_38", typeof(decimal))]
        [XmlChoiceIdentifier("Item1ElementName")]
        public decimal Item1;
        [XmlIgnore]
        public Item1ChoiceType Item1ElementName;
        public decimal P_39;
        public decimal P_40;
        public decimal P_41;
        public decimal P_42;
        public decimal P_43;
        public decimal P_44;
        public decimal P_45;
        public decimal P_46;
        public decimal P_47;
        public decimal P_48;
        public decimal P_49;
        public decimal P_50;
        public string P_51;
        public string P_52;
        public decimal P_53;
        public string P_54;
        public string P_55;
        /// <summary>
        /// P_56 and P_57 are written only when their Specified flags are true; the other boxes
        /// always are.
        /// </summary>
        public sbyte P_56;
        [XmlIgnore]
        public bool P_56Specified;
        public sbyte P_57;
        [XmlIgnore]
        public bool P_57Specified;
        public string P_58;
    }

    /// <summary>
    /// The attachments PIT-39 takes.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DeklaracjaZalaczniki
    {
        /// <summary>
        /// Each PIT/ZG is written as its own Zalacznik_PIT_ZG element; a null array writes none.
        /// </summary>
        [XmlElement("Zalacznik_PIT_ZG")]
        public Zalacznik_PIT_ZG[] Zalacznik_PIT_ZG;
    }

    /// <summary>
    /// PIT/ZG attachment of PIT-39; its boxes are 34 and 35.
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
        /// <summary>
        /// P_8 is text; P_34 and P_35 are always written, as 0 when unset.
        /// </summary>
        public string P_8;
        public decimal P_34;
        public decimal P_35;
    }
}
