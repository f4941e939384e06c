/*
 * Declares the XML shapes of the PIT/D, PIT-2K and PIT/O attachments for XmlSerializer, which
 * writes public fields as elements in declaration order. Each attachment holds a header whose
 * form-code class fixes kodSystemowy in its constructor, optional subject classes that extend
 * TOsobaFizyczna with a fixed rola attribute, and a PozycjeSzczegolowe block of numbered boxes.
 * Pit_D_Adapter fills Zalacznik_PIT_D. The bool fields ending in Specified follow the
 * XmlSerializer convention: the paired box is written only when the flag is true.
 */
using System;
using System.Xml.Serialization;
using Pity.eDek;
using PIT_36L;
using TKodFormularza_2K = PIT_36.TKodFormularza_2K;
using TKodFormularza_D = PIT_36.TKodFormularza_D;
using TKodFormularza_O = PIT_36.TKodFormularza_O;

namespace PIT_37
{
    /// <summary>
    /// PIT/D attachment (deductions); PIT-36 takes the same one.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_D
    {
        /// <summary>
        /// Pit_D_Adapter sets WariantFormularza to 20 and creates KodFormularza, whose constructor
        /// supplies kodSystemowy.
        /// </summary>
        public TNaglowek_PIT_D Naglowek;

        public Zalacznik_PIT_DPodmiot1 Podmiot1;

        /// <summary>
        /// Null when the document has no second subject; XmlSerializer then writes no Podmiot2
        /// element.
        /// </summary>
        public Zalacznik_PIT_DPodmiot2 Podmiot2;

        public Zalacznik_PIT_DPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [Serializable]
    public class TNaglowek_PIT_D
    {
        public TNaglowek_PIT_DKodFormularza KodFormularza;

        public sbyte WariantFormularza;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_DKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        /// <summary>
        /// Written as the element's text, while kodSystemowy becomes an attribute of the same
        /// element.
        /// </summary>
        [XmlText]
        public TKodFormularza_D Value;

        public TNaglowek_PIT_DKodFormularza()
        {
            // Set here so every new header carries the attribute without the caller touching it;
            // on reading, XmlSerializer runs this constructor first and then overwrites the value
            // from the file.
            this.kodSystemowy = "PIT/D (20)";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_DPodmiot1 : TOsobaFizyczna
    {
        [XmlAttribute]
        public string rola;

        public Zalacznik_PIT_DPodmiot1()
        {
            // The role is fixed per class, so the taxpayer and the spouse differ in XML only by
            // which class is used.
            this.rola = "Podatnik";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_DPodmiot2 : TOsobaFizyczna
    {
        [XmlAttribute]
        public string rola;

        public Zalacznik_PIT_DPodmiot2()
        {
            this.rola = "Małżonek";
        }
    }

    /// <summary>
    /// PIT/2K attachment; PIT-36 takes the same one.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Zalacznik_PIT-2K", Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT2K
    {
        /// <summary>
        /// Same layout as Zalacznik_PIT_D: a header, two subjects and the boxes. It is written
        /// under the root name Zalacznik_PIT-2K, which a C# class name cannot hold.
        /// </summary>
        public TNaglowek_PIT2K Naglowek;

        public Zalacznik_PIT2KPodmiot1 Podmiot1;

        public Zalacznik_PIT2KPodmiot2 Podmiot2;

        public Zalacznik_PIT2KPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [Serializable]
    public class TNaglowek_PIT2K
    {
        public TNaglowek_PIT2KKodFormularza KodFormularza;

        public sbyte WariantFormularza;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT2KKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        [XmlText]
        public TKodFormularza_2K Value;

        public TNaglowek_PIT2KKodFormularza()
        {
            this.kodSystemowy = "PIT-2K (5)";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT2KPodmiot1 : TOsobaFizyczna
    {
        [XmlAttribute]
        public string rola;

        public Zalacznik_PIT2KPodmiot1()
        {
            this.rola = "Podatnik";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT2KPodmiot2 : TOsobaFizyczna
    {
        [XmlAttribute]
        public string rola;

        public Zalacznik_PIT2KPodmiot2()
        {
            this.rola = "Małżonek";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT2KPozycjeSzczegolowe
    {
        /// <summary>
        /// sbyte limits P_31 to -128..127.
        /// </summary>
        public sbyte P_31;
        public decimal P_32;
        public decimal P_33;
        /// <summary>
        /// P_34 to P_36 are free text and a null string is left out of the XML, while the decimals
        /// around them are always written, 0 included.
        /// </summary>
        public string P_34;
        public string P_35;
        public string P_36;
        public decimal P_37;
    }

    /// <summary>
    /// PIT/O attachment (reliefs); PIT-36 takes the same one.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_O
    {
        public TNaglowek_PIT_O Naglowek;

        public Zalacznik_PIT_OPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    [Serializable]
    public class TNaglowek_PIT_O
    {
        public TNaglowek_PIT_OKodFormularza KodFormularza;

        public sbyte WariantFormularza;
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_OKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy;

        [XmlText]
        public TKodFormularza_O Value;

        public TNaglowek_PIT_OKodFormularza()
        {
            this.kodSystemowy = "PIT/O (16)";
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_OPozycjeSzczegolowe
    {
        /// <summary>
        /// P_4 is written only when P_4Specified is true; the flag starts false, so a caller that
        /// sets P_4 alone gets no P_4 element.
        /// </summary>
        public sbyte P_4;
        [XmlIgnore]
        public bool P_4Specified;
        /// <summary>
        /// Boxes without a Specified flag are always written, as 0 when never set.
        /// </summary>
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
        public string P_25;
        public decimal P_26;
        [XmlIgnore]
        public bool P_26Specified;
        public decimal P_27;
        [XmlIgnore]
        public bool P_27Specified;
        public decimal P_28;
        public decimal P_29;
        public decimal P_30;
        public decimal P_31;
        public decimal P_32;
        public decimal P_33;
        public string P_34;
        public decimal P_35;
        [XmlIgnore]
        public bool P_35Specified;
        public decimal P_36;
        [XmlIgnore]
        public bool P_36Specified;
        public decimal P_37;
        public decimal P_38;
        public string P_39;
        public decimal P_40;
        [XmlIgnore]
        public bool P_40Specified;
        public decimal P_41;
        [XmlIgnore]
        public bool P_41Specified;
        public decimal P_42;
        public decimal P_43;
        /// <summary>
        /// XmlElement on an array writes each row as a P_D sibling element with no wrapping
        /// element; a null array writes nothing.
        /// </summary>
        [XmlElement("P_D")]
        public Zalacznik_PIT_OPozycjeSzczegoloweP_D[] P_D;
        [XmlElement("P_E")]
        public Zalacznik_PIT_OPozycjeSzczegoloweP_E[] P_E;
    }

    /// <summary>
    /// One row of section D of PIT/O.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_OPozycjeSzczegoloweP_D
    {
        public string P_D1;
        public TKodKraju P_D3;
        public string P_D4;
        public string P_D5;
        public string P_D6;
        public string P_D7;
        public string P_D8;
        public string P_D9;
        public decimal P_D10;
        public decimal P_D11;
        /// <summary>
        /// P_D11 appears in a row only when this flag is true; P_D10 is always written.
        /// </summary>
        [XmlIgnore]
        public bool P_D11Specified;
    }
}
