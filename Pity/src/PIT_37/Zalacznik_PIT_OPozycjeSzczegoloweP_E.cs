namespace PIT_37 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Zalacznik_PIT_OPozycjeSzczegoloweP_E {
        
        /// <remarks/>
        public string P_E1;
        
        /// <remarks/>
        public string P_E2;
        
        /// <remarks/>
        public string P_E3;
        
        /// <remarks/>
        public string P_E4;
        
        /// <remarks/>
        public string P_E5;
        
        /// <remarks/>
        public string P_E5_1;
        
        /// <remarks/>
        public string P_E5_2;
        
        /// <remarks/>
        public string P_E5_3;
        
        /// <remarks/>
        public string P_E5_4;
        
        /// <remarks/>
        public string P_E5_5;
        
        /// <remarks/>
        public string P_E5_6;
        
        /// <remarks/>
        public string P_E5_7;
        
        /// <remarks/>
        public string P_E5_8;
        
        /// <remarks/>
        public string P_E5_9;
        
        /// <remarks/>
        public string P_E5_10;
        
        /// <remarks/>
        public string P_E5_11;
        
        /// <remarks/>
        public string P_E5_12;
        
        /// <remarks/>
        public string P_E6;
        
        /// <remarks/>
        public string P_E6_1;
        
        /// <remarks/>
        public string P_E6_2;
        
        /// <remarks/>
        public string P_E6_3;
        
        /// <remarks/>
        public string P_E6_4;
        
        /// <remarks/>
        public string P_E6_5;
        
        /// <remarks/>
        public string P_E6_6;
        
        /// <remarks/>
        public string P_E6_7;
        
        /// <remarks/>
        public string P_E6_8;
        
        /// <remarks/>
        public string P_E6_9;
        
        /// <remarks/>
        public string P_E6_10;
        
        /// <remarks/>
        public string P_E6_11;
        
        /// <remarks/>
        public string P_E6_12;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ;
        
        public Zalacznik_PIT_OPozycjeSzczegoloweP_E() {
            this.typ = "G";
        }
    }
}
