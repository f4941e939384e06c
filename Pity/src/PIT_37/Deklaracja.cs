namespace PIT_37 {
    using System.Xml.Serialization;
    using PIT_36;
    using PIT_36L;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Deklaracja {
        
        /// <remarks/>
        public Sign.DaneAutoryzujace DaneAutoryzujace;
        
        /// <remarks/>
        public TNaglowek Naglowek;
        
        /// <remarks/>
        public DeklaracjaPodmiot1 Podmiot1;
        
        /// <remarks/>
        public DeklaracjaPodmiot2 Podmiot2;
        
        /// <remarks/>
        public PozycjeSzczegolowe PozycjeSzczegolowe;
        
        /// <remarks/>
        public DeklaracjaPouczenie Pouczenie;
        
        /// <remarks/>
        public DeklaracjaOswiadczenie Oswiadczenie;
        
        /// <remarks/>
        public DeklaracjaZalaczniki Zalaczniki;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Zalacznik_PIT_DPozycjeSzczegolowe {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_43Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_44Specified;
        
        /// <remarks/>
        public decimal P_32;
        
        /// <remarks/>
        public decimal P_33;
        
        /// <remarks/>
        public decimal P_34;
        
        /// <remarks/>
        public decimal P_35;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
        
        /// <remarks/>
        public decimal P_36;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_36Specified;
        
        /// <remarks/>
        public decimal P_37;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_37Specified;
        
        /// <remarks/>
        public decimal P_38;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_38Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_39;
        
        /// <remarks/>
        public decimal P_40;
        
        /// <remarks/>
        public decimal P_41;
        
        /// <remarks/>
        public decimal P_42;
        
        /// <remarks/>
        public decimal P_43;
        
        /// <remarks/>
        public decimal P_44;
        
        /// <remarks/>
        public decimal P_45;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_45Specified;
        
        /// <remarks/>
        public decimal P_46;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_46Specified;
        
        /// <remarks/>
        public decimal P_47;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_47Specified;
        
        /// <remarks/>
        public decimal P_48;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;
        
        /// <remarks/>
        public decimal P_49;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_49Specified;
        
        /// <remarks/>
        public decimal P_50;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_50Specified;
        
        /// <remarks/>
        public decimal P_51;
        
        /// <remarks/>
        public decimal P_52;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_52Specified;
        
        /// <remarks/>
        public decimal P_53;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_53Specified;
        
        /// <remarks/>
        public decimal P_54;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;
        
        /// <remarks/>
        public decimal P_55;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_55Specified;
        
        /// <remarks/>
        public decimal P_56;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;
        
        /// <remarks/>
        public decimal P_57;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_57Specified;
    }
}
