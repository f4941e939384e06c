namespace PIT_36 {
    using PIT_36L;
    using PIT_37;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeklaracjaPodmiot2 : TOsobaFizyczna {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola;

        public DeklaracjaPodmiot2() {
            this.rola = "Małżonek";
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeklaracjaZalaczniki {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT_B")]
        public Zalacznik_PIT_B[] Zalacznik_PIT_B;
        
        /// <remarks/>
        public Zalacznik_PIT_D Zalacznik_PIT_D;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-2K")]
        public Zalacznik_PIT2K Zalacznik_PIT2K;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT_M")]
        public Zalacznik_PIT_M[] Zalacznik_PIT_M;
        
        /// <remarks/>
        public Zalacznik_PIT_O Zalacznik_PIT_O;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT_ZG")]
        public Zalacznik_PIT_ZG[] Zalacznik_PIT_ZG;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT_Z")]
        public Zalacznik_PIT_Z[] Zalacznik_PIT_Z;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_SSE-R")]
        public Zalacznik_SSER Zalacznik_SSER;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU")]
        public Zalacznik_ORDZU Zalacznik_ORDZU;
    }
}
