/*
 * Declares the XmlSerializer shapes for the PIT-36L header and for attachment headers and boxes
 * also used from PIT_36: PIT/ZG, PIT/Z, PIT/B and ORD-ZU. Constructors stamp fixed attribute, text
 * and variant values but never create nested KodFormularza or PozycjeSzczegolowe objects; the
 * caller must assign those or the elements are left out. In Zalacznik_PIT_BPozycjeSzczegolowe,
 * each P_nSpecified flag, false by default, suppresses its element. P_3 to P_13 and P_53 to P_56
 * have no flag, so their decimals are always written, as 0 when unset, and their strings whenever
 * not null.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using TKodFormularza_ZG = PIT_36.TKodFormularza_ZG;
using TKodKraju = Pity.eDek.TKodKraju;




namespace PIT_36L
{
    /// <remarks/>
    [Serializable]
    public class TNaglowek_PIT_ZG
    {

        /// <remarks/>
        public TNaglowek_PIT_ZGKodFormularza KodFormularza;

        /// <remarks/>
        public sbyte WariantFormularza;

    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_ZGKodFormularza
    {

        /// <remarks/>
        [XmlAttribute()]
        public string kodSystemowy;

        /// <remarks/>
        [XmlText()]
        public TKodFormularza_ZG Value;

        /// <summary>
        /// The PIT/ZG header has no constructor, so its WariantFormularza is written as 0 unless
        /// assigned, unlike the Z, B and ORD-ZU headers below, which set theirs.
        /// </summary>
        public TNaglowek_PIT_ZGKodFormularza()
        {
            // Only the attribute is fixed: Value is a TKodFormularza_ZG enum left unset, so the
            // text written is that enum's default member.
            this.kodSystemowy = "PIT/ZG (3)";
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_Z
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_PIT_Z Naglowek;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Zalacznik_PIT_ZPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <remarks/>
    [Serializable]
    public class TNaglowek_PIT_Z
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_PIT_ZKodFormularza KodFormularza;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte WariantFormularza;

        /// <summary>
        /// Gives every new PIT/Z header its variant, so callers only need to attach a KodFormularza
        /// object.
        /// </summary>
        public TNaglowek_PIT_Z()
        {
            // Matches the (2) in the PIT/Z kodSystemowy text set below; when one changes, keep
            // both in step.
            this.WariantFormularza = ((sbyte)(2));
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_ZKodFormularza
    {

        /// <remarks/>
        [XmlAttribute()]
        public string kodSystemowy;

        /// <remarks/>
        [XmlText()]
        public string Value;

        /// <summary>
        /// Unlike the ZG form code, Value here is a plain string, so this constructor fixes both
        /// the attribute and the element text and a new object is complete as built.
        /// </summary>
        public TNaglowek_PIT_ZKodFormularza()
        {
            this.kodSystemowy = "PIT/Z (2)";
            // The element text the serializer writes inside KodFormularza.
            this.Value = "PIT/Z";
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Zalacznik_PIT_B
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_PIT_B Naglowek;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Zalacznik_PIT_BPozycjeSzczegolowe PozycjeSzczegolowe;
    }

    /// <remarks/>
    [Serializable]
    public class TNaglowek_PIT_B
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_PIT_BKodFormularza KodFormularza;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte WariantFormularza;
        /// <summary>
        /// Gives every new PIT/B header its variant; KodFormularza is still null until the caller
        /// creates one.
        /// </summary>
        public TNaglowek_PIT_B()
        {
            // Matches the (10) in the PIT/B kodSystemowy text set below.
            this.WariantFormularza = ((sbyte)(10));
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_PIT_BKodFormularza
    {

        /// <remarks/>
        [XmlAttribute()]
        public string kodSystemowy;

        /// <remarks/>
        [XmlText()]
        public string Value;

        /// <summary>
        /// As with PIT/Z, both the attribute and the string text are fixed, so a new object needs
        /// no further setup.
        /// </summary>
        public TNaglowek_PIT_BKodFormularza()
        {
            this.kodSystemowy = "PIT/B (10)"; 
            // The element text written inside KodFormularza.
            this.Value = "PIT/B";
        }
    }

    /// <remarks/>
    [Serializable]
    public class TAdresZagraniczny
    {

        /// <remarks/>
        public TKodKraju KodKraju;

        /// <remarks/>
        [XmlElement(DataType = "normalizedString")]
        public string KodPocztowy;

        /// <remarks/>
        [XmlElement(DataType = "normalizedString")]
        public string Miejscowosc;

        /// <remarks/>
        [XmlElement(DataType = "normalizedString")]
        public string Ulica;

        /// <remarks/>
        [XmlElement(DataType = "normalizedString")]
        public string NrDomu;

        /// <remarks/>
        [XmlElement(DataType = "normalizedString")]
        public string NrLokalu;
    }

    /// <remarks/>
    [Serializable]
    public class TOsobaFizyczna
    {

        /// <remarks/>
        public Pity.eDek.TIdentyfikatorOsobyFizycznej OsobaFizyczna;

        /// <remarks/>
        public Pity.eDek.TOsobaFizycznaAdresZamieszkania AdresZamieszkania;
    }

    /// <remarks/>
    [Serializable]
    public class TNaglowek
    {

        /// <remarks/>
        public TNaglowekKodFormularza KodFormularza;

        /// <remarks/>
        public sbyte WariantFormularza;

        /// <remarks/>
        public TNaglowekCelZlozenia CelZlozenia;

        /// <remarks/>
        [XmlElement(DataType = "gYear")]
        public string Rok;

        /// <remarks/>
        public string KodUrzedu;
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowekKodFormularza
    {

        /// <remarks/>
        [XmlAttribute()]
        public string kodSystemowy;

        /// <remarks/>
        [XmlAttribute()]
        public string kodPodatku;

        /// <remarks/>
        [XmlAttribute(DataType = "token")]
        public string rodzajZobowiazania;

        /// <remarks/>
        [XmlText()]
        public TKodFormularza Value;

        /// <summary>
        /// Stamps the PIT-36L attributes; Value needs no assignment, because PIT36L is the only
        /// member of this namespace's TKodFormularza and so also its default, which is written as
        /// PIT-36L.
        /// </summary>
        public TNaglowekKodFormularza()
        {
            // kodPodatku is PPL here, while the PIT-36 and PIT-37 headers use PIT.
            this.kodSystemowy = "PIT36L (5)";
            this.kodPodatku = "PPL";
            // Z is the same liability kind the PIT-36 and PIT-37 headers use.
            this.rodzajZobowiazania = "Z";
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowekCelZlozenia
    {

        /// <remarks/>
        [XmlAttribute()]
        public string poz;

        /// <remarks/>
        [XmlText()]
        public sbyte Value;

        /// <summary>
        /// Pins the filing purpose to box P_6, where PIT-36 and PIT-37 use P_10; Value stays 0
        /// until the caller sets it.
        /// </summary>
        public TNaglowekCelZlozenia()
        {
            this.poz = "P_6";
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(TypeName = "TNaglowek_ORD-ZU")]
    public class TNaglowek_ORDZU
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek_ORDZUKodFormularza KodFormularza;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte WariantFormularza;

        /// <summary>
        /// XmlType on this class spells the schema type name with a hyphen, which a C# identifier
        /// cannot carry; the constructor itself only presets the variant.
        /// </summary>
        public TNaglowek_ORDZU()
        {
            // Matches the (2) in the ORD-ZU kodSystemowy text set below.
            this.WariantFormularza = ((sbyte)(2));
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class TNaglowek_ORDZUKodFormularza
    {

        /// <remarks/>
        [XmlAttribute()]
        public string kodSystemowy;

        /// <remarks/>
        [XmlText()]
        public string Value;

        /// <summary>
        /// Fixes both the attribute and the string text, so a new form code object is complete as
        /// built.
        /// </summary>
        public TNaglowek_ORDZUKodFormularza()
        {
            this.kodSystemowy = "ORD-ZU (2)";
            // The element text written inside KodFormularza.
            this.Value = "ORD-ZU";
        }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Zalacznik_PIT_BPozycjeSzczegolowe
    {

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "nonNegativeInteger")]
        public string P_3;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_8;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_9;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_10;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_11;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_12;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_13;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_14;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_15;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_16;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_17;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_18;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_19;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_20;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_21;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_22;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_23;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_24;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_25;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_26;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_27;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_28;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_29;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_30;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_31;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_32;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_33;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_34;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_35;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_36;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_37;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_38;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_39;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_40;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_41;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_42;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_43;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_44;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string P_45;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string P_46;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_47;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_48;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_49;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_50;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_51;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_52;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_53;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_54;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_55;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal P_56;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_14Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_15Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_16Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_17Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_18Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_19Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_20Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_21Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_22Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_23Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_24Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_25Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_26Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_27Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_28Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_29Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_30Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_31Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_32Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_33Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_34Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_35Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_36Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_37Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_38Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_39Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_40Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_41Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_42Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_43Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_44Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_45Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_46Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_47Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_48Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_49Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_50Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_51Specified;

        /// <remarks/>
        [XmlIgnore()]
        public bool P_52Specified;
    }





}
