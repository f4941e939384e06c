/*
 * Defines the XmlSerializer shapes for the PIT-37 declaration: its header, whose constructors fix
 * the form code attributes and the box of the filing purpose, the detailed boxes, and the set of
 * attachments it can carry. The header's WariantFormularza is a decimal here, where the PIT-36 and
 * PIT-36L headers use sbyte. Fields are written in their declared order, so their sequence is the
 * element order in the output.
 */
using System;
using System.Xml.Serialization;

namespace PIT_37
{
    /// <summary>
    /// Header of the PIT-37 declaration.
    /// </summary>
    [Serializable]
    public class TNaglowek
    {
        /// <summary>
        /// Null by default; the KodFormularza element is omitted until the caller assigns one.
        /// </summary>
        public TNaglowekKodFormularza KodFormularza;

        public decimal WariantFormularza;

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
        /// Same tax code PIT and liability kind Z as PIT-36, with its own system code; Value is
        /// left at the enum's default member.
        /// </summary>
        public TNaglowekKodFormularza()
        {
            this.kodSystemowy = "PIT-37 (14)";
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
            // Box P_10, the same position PIT-36 uses; PIT-36L uses P_6.
            this.poz = "P_10";
        }
    }

    /// <summary>
    /// Boxes of the PIT-37 form from box 6 on.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PozycjeSzczegolowe
    {
        /// <summary>
        /// P_6 has no Specified flag and is always written, as 0 when unset; P_7 and P_8 are
        /// written only when their flags are true.
        /// </summary>
        public sbyte P_6;
        public sbyte P_7;
        [XmlIgnore]
        public bool P_7Specified;
        public sbyte P_8;
        [XmlIgnore]
        public bool P_8Specified;
        /// <summary>
        /// The boxes from P_39 to P_121 are decimals with no flag, so every one appears in the
        /// output, as 0 when unset.
        /// </summary>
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
        public decimal P_51;
        public decimal P_52;
        public decimal P_53;
        public decimal P_54;
        public decimal P_55;
        public decimal P_56;
        public decimal P_57;
        public decimal P_58;
        public decimal P_59;
        public decimal P_60;
        public decimal P_61;
        public decimal P_62;
        public decimal P_63;
        public decimal P_64;
        public decimal P_65;
        public decimal P_66;
        public decimal P_67;
        public decimal P_68;
        public decimal P_69;
        public decimal P_70;
        public decimal P_71;
        public decimal P_72;
        public decimal P_73;
        public decimal P_74;
        public decimal P_75;
        public decimal P_76;
        public decimal P_77;
        public decimal P_78;
        public decimal P_79;
        public decimal P_80;
        public decimal P_81;
        public decimal P_82;
        public decimal P_83;
        public decimal P_84;
        public decimal P_85;
        public decimal P_86;
        public decimal P_87;
        public decimal P_88;
        public decimal P_89;
        public decimal P_90;
        public decimal P_91;
        public decimal P_92;
        public decimal P_93;
        public decimal P_94;
        public decimal P_95;
        public decimal P_96;
        public decimal P_97;
        public decimal P_98;
        public decimal P_99;
        public decimal P_100;
        public decimal P_101;
        public decimal P_102;
        public decimal P_103;
        public decimal P_104;
        public decimal P_105;
        public decimal P_106;
        public decimal P_107;
        public decimal P_108;
        public decimal P_109;
        public decimal P_110;
        public decimal P_111;
        public decimal P_112;
        public decimal P_113;
        public decimal P_114;
        public decimal P_115;
        public decimal P_116;
        public decimal P_117;
        public decimal P_118;
        public decimal P_119;
        public decimal P_120;
        public decimal P_121;
        /// <summary>
        /// Item carries one amount written under one of two element names; the serializer takes the
        /// name from ItemElementName, so that field must name the box the amount belongs to.
        /// </summary>
        [XmlElement("P_122", typeof(decimal))]
        [XmlElement("P_123", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public decimal Item;
        /// <summary>
        /// XmlIgnore keeps the selector itself out of the XML; it only steers the element name used
        /// for Item.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
        /// <summary>
        /// String boxes are left out of the output while null.
        /// </summary>
        public string P_124;
        public string P_125;
        public decimal P_126;
        public string P_127;
        public string P_128;
        /// <summary>
        /// P_129 to P_133, P_135 and P_136 are written only when their Specified flag is true; a
        /// false flag drops the element even if a value was set.
        /// </summary>
        public sbyte P_129;
        [XmlIgnore]
        public bool P_129Specified;
        public sbyte P_130;
        [XmlIgnore]
        public bool P_130Specified;
        public sbyte P_131;
        [XmlIgnore]
        public bool P_131Specified;
        public sbyte P_132;
        [XmlIgnore]
        public bool P_132Specified;
        public sbyte P_133;
        [XmlIgnore]
        public bool P_133Specified;
        public string P_134;
        public sbyte P_135;
        [XmlIgnore]
        public bool P_135Specified;
        public sbyte P_136;
        [XmlIgnore]
        public bool P_136Specified;
    }

    /// <summary>
    /// The attachments PIT-37 takes.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DeklaracjaZalaczniki
    {
        /// <summary>
        /// PIT-37 takes only these three attachments, each optional, and a null field drops its
        /// element.
        /// </summary>
        public Zalacznik_PIT_D Zalacznik_PIT_D;

        /// <summary>
        /// The element name contains a hyphen, so it is given explicitly instead of coming from the
        /// field name.
        /// </summary>
        [XmlElement("Zalacznik_PIT-2K")]
        public Zalacznik_PIT2K Zalacznik_PIT2K;

        public Zalacznik_PIT_O Zalacznik_PIT_O;
    }
}
