/*
 * Supplies the enums the PIT-39 types serialize. The two choice enums turn their member names into
 * element names for the choice fields, and IncludeInSchema=false keeps them out of generated
 * schemas. Two one-member enums hold fixed declaration text, and the last is the form code enum.
 */
namespace PIT_39 {
    using System.Xml.Serialization;

    /// <summary>
    /// Choice of box 35 or 36.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        /// <summary>
        /// Names must equal the XmlElement names on Item; the first member, P_35, is the default
        /// choice.
        /// </summary>
        P_35,
        P_36,
    }

    /// <summary>
    /// Choice of box 37 or 38.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType {
        P_37,
        P_38,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        /// <summary>
        /// Only the XmlEnum string reaches the XML, so it must match the expected text exactly.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W przypadku niewpłacenia w obowiązujących terminach kwot z poz.37, 39-50 lub wpłacenia ich" +
            " w niepełnej wysokości, niniejsze zeznanie stanowi podstawę do wystawienia tytułu w" +
            "ykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu" +
            " egzekucyjnym w administracji (Dz.U. z 2005 r. Nr 229, poz.1954, z późn. zm.).")]
        Wprzypadkuniewpłaceniawobowiązującychterminachkwotzpoz373950lubwpłaceniaichwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm,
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
        /// Maps the hyphen-free member name to the written code; as the only member it is also the
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-39")]
        PIT39,
    }
}
