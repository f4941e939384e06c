/*
 * Declares the fixed values of a PIT-37 tax return's XML as C# enums for XmlSerializer. Each
 * XmlEnumAttribute gives the exact text written to the XML and expected from it. Text that matches
 * none of these values cannot be deserialized into the enum.
 */
namespace PIT_37 {
    using System.Xml.Serialization;

    /// <summary>
    /// Choice of box 122 (tax to pay) or 123 (overpaid).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        /// <summary>
        /// IncludeInSchema=false leaves this enum out of any schema XmlSerializer exports. With no
        /// XmlEnumAttribute, the names P_122 and P_123 appear in XML exactly as written.
        /// </summary>
        P_122,
        P_123,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        /// <summary>
        /// The string pieces are joined at compile time into the full element text. The long member
        /// name only identifies that text in code, so any change to the string, even spacing,
        /// changes which XML is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W wypadku niewpłacenia w obowiązującym terminie kwoty z poz.122 lub wpłacenia jej w" +
            " niepełnej wysokości, niniejsze zeznanie stanowi podstawę do wystawienia tytułu w" +
            "ykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu" +
            " egzekucyjnym w administracji (Dz.U. z 2005 r. Nr 229, poz.1954, z późn. zm.).")]
        Wwypadkuniewpłaceniawobowiązującymterminiekwotyzpoz122lubwpłaceniajejwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaOswiadczenie {
        /// <summary>
        /// Follows the same one-member pattern as the notice, so serialization always emits this
        /// exact statement text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności z" +
            "a podanie danych niezgodnych z rzeczywistością. W przypadku zaznaczenia w poz.6 k" +
            "wadratu nr 2, 3 albo 4, kwadratu w poz.7 lub w poz.8 - oświadczam iż, spełnione s" +
            "ą warunki do opodatkowania moich dochodów w wybrany sposób.")]
        OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistościąWprzypadkuzaznaczeniawpoz6kwadratunr23albo4kwadratuwpoz7lubwpoz8oświadczamiżspełnionesąwarunkidoopodatkowaniamoichdochodówwwybranysposób,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum TKodFormularza {
        /// <summary>
        /// Serializes as "PIT-37"; the hyphen cannot appear in a C# identifier.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-37")]
        PIT37,
    }
}
