namespace PIT_36 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_PIT_DPozycjeSzczegolowe {
        public decimal P_32;
        
        public decimal P_33;
        
        public decimal P_34;
        
        public decimal P_35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
        
        public decimal P_36;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_36Specified;
        
        public decimal P_37;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_37Specified;
        
        public decimal P_38;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_38Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_39;
        
        public decimal P_40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        public decimal P_41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;
        
        public decimal P_42;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        
        public decimal P_43;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_43Specified;
        
        public decimal P_44;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_44Specified;
        
        public decimal P_45;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_45Specified;
        
        public decimal P_46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_46Specified;
        
        public decimal P_47;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_47Specified;
        
        public decimal P_48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;
        
        public decimal P_49;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_49Specified;
        
        public decimal P_50;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_50Specified;
        
        public decimal P_51;
        
        public decimal P_52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_52Specified;
        
        public decimal P_53;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_53Specified;
        
        public decimal P_54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;
        
        public decimal P_55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_55Specified;
        
        public decimal P_56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;
        
        public decimal P_57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_57Specified;
    }
}
