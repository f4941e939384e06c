namespace PIT_36L {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Zalacznik_PIT_ZG {
        
        /// <remarks/>
        public TNaglowek_PIT_ZG Naglowek;
        
        /// <remarks/>
        public Zalacznik_PIT_ZGPozycjeSzczegolowe PozycjeSzczegolowe;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Zalacznik_PIT_ZGPozycjeSzczegolowe {
        
        /// <remarks/>
        public string P_8;
        
        /// <remarks/>
        public decimal P_30;
        
        /// <remarks/>
        public decimal P_31;
    }
}
