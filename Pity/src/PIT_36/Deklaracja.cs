namespace PIT_36 {
    using System.Xml.Serialization;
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
}
