/*
 * Holds enums used in PIT-36L serialization: choice enums that tell XmlSerializer which of two
 * boxes an Item field is written as, and single-valued enums whose XmlEnum text is written
 * verbatim.
 */
namespace PIT_36L {
    using System.Xml.Serialization;

    /// <summary>
    /// Choice of box 57 or 58.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        /// <summary>
        /// Member names must equal the element names of the matching choice field, since the
        /// serializer picks the element by name; renaming one breaks that mapping.
        /// </summary>
        P_57,
        P_58,
    }

    /// <summary>
    /// Choice of box 65 or 66.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType {
        P_65,
        P_66,
    }

    /// <summary>
    /// Choice of box 67 or 68.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item2ChoiceType {
        P_67,
        P_68,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        /// <summary>
        /// XmlEnum supplies the exact text written, with the spaces and punctuation the identifier
        /// cannot hold.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Zostałem(-my) pouczeni")]
        ZostałemyPouczeni,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaOswiadczenie {
        [System.Xml.Serialization.XmlEnumAttribute("Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności z" +
            "a podanie danych niezgodnych z rzeczywistością.")]
        OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistością,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum TKodFormularza {
        /// <summary>
        /// As the only member, PIT36L is also the default value 0, so a new TNaglowekKodFormularza
        /// writes PIT-36L without assigning Value.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-36L")]
        PIT36L,
    }
}
