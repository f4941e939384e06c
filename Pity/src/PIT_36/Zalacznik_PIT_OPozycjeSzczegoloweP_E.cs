namespace PIT_36 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class Zalacznik_PIT_OPozycjeSzczegoloweP_E {
        
        public string P_E1;
        
        public string P_E2;
        
        public string P_E3;
        
        public string P_E4;
        
        public string P_E5;
        
        public string P_E5_1;
        
        public string P_E5_2;
        
        public string P_E5_3;
        
        public string P_E5_4;
        
        public string P_E5_5;
        
        public string P_E5_6;
        
        public string P_E5_7;
        
        public string P_E5_8;
        
        public string P_E5_9;
        
        public string P_E5_10;
        
        public string P_E5_11;
        
        public string P_E5_12;
        
        public string P_E6;
        
        public string P_E6_1;
        
        public string P_E6_2;
        
        public string P_E6_3;
        
        public string P_E6_4;
        
        public string P_E6_5;
        
        public string P_E6_6;
        
        public string P_E6_7;
        
        public string P_E6_8;
        
        public string P_E6_9;
        
        public string P_E6_10;
        
        public string P_E6_11;
        
        public string P_E6_12;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ;
        
        public Zalacznik_PIT_OPozycjeSzczegoloweP_E() {
            this.typ = "G";
        }
    }
}
