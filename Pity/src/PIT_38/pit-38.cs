/*
 * Supplies the enums that PIT_38.PozycjeSzczegolowe and the declaration use in XML. The four
 * choice enums map each member to the element name XmlSerializer writes for a choice field, and
 * IncludeInSchema=false keeps them out of any generated schema. The two one-member enums carry
 * fixed declaration text as their XmlEnum value. TKodFormularza maps PIT38 to the form code text.
 */
namespace PIT_38 {
    using System.Xml.Serialization;

    /// <summary>
    /// Choice of box 27 or 28.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        /// <summary>
        /// Member names must equal the XmlElement names on Item, since the serializer matches them
        /// by name; P_27 is first, so it is the default choice.
        /// </summary>
        P_27,
        P_28,
    }

    /// <summary>
    /// Choice of box 35 or 36.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType {
        P_35,
        P_36,
    }

    /// <summary>
    /// Choice of box 42 or 43.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item2ChoiceType {
        P_42,
        P_43,
    }

    /// <summary>
    /// Choice of box 44 or 45.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item3ChoiceType {
        P_44,
        P_45,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        /// <summary>
        /// The XmlEnum string, not the member name, is what appears in the XML, so it must match
        /// the expected text exactly.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W przypadku niewpłacenia w obowiązujących terminach kwot z poz.44, 46-57 lub wpłacenia ich" +
            " w niepełnej wysokości, niniejsze zeznanie stanowi podstawę do wystawienia tytułu w" +
            "ykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu" +
            " egzekucyjnym w administracji (Dz.U. z 2005 r. Nr 229, poz.1954, z późn. zm.).")]
        Wprzypadkuniewpłaceniawobowiązującychterminachkwotzpoz444657lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm,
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
        /// A C# name cannot contain a hyphen, so XmlEnum supplies the written value.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-38")]
        PIT38,
    }
}
