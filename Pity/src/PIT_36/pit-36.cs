namespace PIT_36 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        P_E1,
        
        /// <remarks/>
        P_E2,
        
        /// <remarks/>
        P_E3,
        
        /// <remarks/>
        P_E4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        P_53,
        
        /// <remarks/>
        P_54,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Items1ChoiceType {
        
        /// <remarks/>
        P_E5,
        
        /// <remarks/>
        P_E5_1,
        
        /// <remarks/>
        P_E5_10,
        
        /// <remarks/>
        P_E5_11,
        
        /// <remarks/>
        P_E5_12,
        
        /// <remarks/>
        P_E5_2,
        
        /// <remarks/>
        P_E5_3,
        
        /// <remarks/>
        P_E5_4,
        
        /// <remarks/>
        P_E5_5,
        
        /// <remarks/>
        P_E5_6,
        
        /// <remarks/>
        P_E5_7,
        
        /// <remarks/>
        P_E5_8,
        
        /// <remarks/>
        P_E5_9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        P_190,
        
        /// <remarks/>
        P_191,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Items2ChoiceType {
        
        /// <remarks/>
        P_E6,
        
        /// <remarks/>
        P_E6_1,
        
        /// <remarks/>
        P_E6_10,
        
        /// <remarks/>
        P_E6_11,
        
        /// <remarks/>
        P_E6_12,
        
        /// <remarks/>
        P_E6_2,
        
        /// <remarks/>
        P_E6_3,
        
        /// <remarks/>
        P_E6_4,
        
        /// <remarks/>
        P_E6_5,
        
        /// <remarks/>
        P_E6_6,
        
        /// <remarks/>
        P_E6_7,
        
        /// <remarks/>
        P_E6_8,
        
        /// <remarks/>
        P_E6_9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType {
        
        /// <remarks/>
        P_203,
        
        /// <remarks/>
        P_205,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item2ChoiceType {
        
        /// <remarks/>
        P_204,
        
        /// <remarks/>
        P_206,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item3ChoiceType {
        
        /// <remarks/>
        P_207,
        
        /// <remarks/>
        P_208,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaPouczenie {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("W przypadku niewpłacenia w obowiązujących terminach kwot z poz.207, 209-256 lub w" +
            "płacenia ich w niepełnej wysokości, niniejsze zeznanie stanowi podstawę do wystaw" +
            "ienia tytułu wykonawczego, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r." +
            " o postępowaniu egzekucyjnym w administracji (Dz.U. z 2005 r. Nr 229, poz.1954, z" +
            " późn. zm.). Niniejsze zeznanie stanowi podstawę do wystawienia tytułu wykonawcze" +
            "go, zgodnie z przepisami ustawy z dnia 17 czerwca 1966 r. o postępowaniu egzekucy" +
            "jnym w administracji (Dz.U. z 2005 r. Nr 229, poz.1954, z późn. zm.), na odsetki o" +
            "d wykazanych i nieuiszczonych w obowiązujących terminach lub uiszczonych w niepeł" +
            "nej wysokości kwot z poz.257-304.")]
        W,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pouczenie o rodzajach załączników, instrukcja wypełnienia deklaracji")]
        Pouczenieorodzajachzałącznikówinstrukcjawypełnieniadeklaracji,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeklaracjaOswiadczenie {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności z" +
            "a podanie danych niezgodnych z rzeczywistością. W przypadku zaznaczenia w poz.6 k" +
            "wadratu nr 2, 3 albo 4, kwadratu w poz.7 lub w poz.8 - oświadczam iż, spełnione s" +
            "ą warunki do opodatkowania dochodów w wybrany sposób.")]
        OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistościąWprzypadkuzaznaczeniawpoz6kwadratunr23albo4kwadratuwpoz7lubwpoz8oświadczamiżspełnionesąwarunkidoopodatkowaniadochodówwwybranysposób,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-36")]
        PIT36,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_2K {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT-2K")]
        PIT2K,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_D {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT/D")]
        PITD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_EA {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SSE/A")]
        SSEA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_M {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT/M")]
        PITM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_O {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT/O")]
        PITO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_R {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SSE-R")]
        SSER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_RA {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SSE-R/A")]
        SSERA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum TKodFormularza_ZG {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIT/ZG")]
        PITZG,
    }
}
