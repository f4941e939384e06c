namespace PIT_36L {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Deklaracja {
        
        /// <remarks/>
        public TNaglowek Naglowek;
        
        /// <remarks/>
        public DeklaracjaPodmiot1 Podmiot1;
        
        /// <remarks/>
        public PozycjeSzczegolowe PozycjeSzczegolowe;
        
        /// <remarks/>
        public DeklaracjaPouczenie Pouczenie;

        /// <remarks/>
        public DeklaracjaOswiadczenie Oswiadczenie;

        /// <remarks/>
        public DeklaracjaZalaczniki Zalaczniki;

        /// <remarks/>
        public Sign.DaneAutoryzujace DaneAutoryzujace;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeklaracjaPodmiot1 : TOsobaFizyczna {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola;
        
        public DeklaracjaPodmiot1() {
            this.rola = "Podatnik";
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PozycjeSzczegolowe {
        
        /// <remarks/>
        public sbyte P_21;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_21Specified;
        
        /// <remarks/>
        public sbyte P_22;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_23;
        
        /// <remarks/>
        public decimal P_24;
        
        /// <remarks/>
        public decimal P_25;

        /// <remarks/>
        public decimal P_26;

        /// <remarks/>
        public decimal P_27;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_27Specified;

        /// <remarks/>
        public decimal P_28;

        /// <remarks/>
        public decimal P_29;

        /// <remarks/>
        public decimal P_30;

        /// <remarks/>
        public decimal P_31;

        /// <remarks/>
        public decimal P_32;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_32Specified;

        /// <remarks/>
        public decimal P_33;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_34A;

        /// <remarks/>
        public decimal P_34;

        /// <remarks/>
        public decimal P_35;

        /// <remarks/>
        public decimal P_36;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_36Specified;

        /// <remarks/>
        public decimal P_37;

        /// <remarks/>
        public decimal P_38;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_38Specified;

        /// <remarks/>
        public decimal P_39;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39Specified;

        /// <remarks/>
        public decimal P_40;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;

        /// <remarks/>
        public decimal P_41;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;

        /// <remarks/>
        public decimal P_42;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;

        /// <remarks/>
        public decimal P_43;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_43Specified;

        /// <remarks/>
        public decimal P_44;

        /// <remarks/>
        public decimal P_45;

        /// <remarks/>
        public decimal P_46;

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
        public decimal P_50;

        /// <remarks/>
        public decimal P_51;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_51Specified;

        /// <remarks/>
        public decimal P_52;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_52Specified;

        /// <remarks/>
        public decimal P_53;

        /// <remarks/>
        public decimal P_54;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;

        /// <remarks/>
        public decimal P_55;

        /// <remarks/>
        public decimal P_56;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_57", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_58", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
        /// <remarks/>
        public decimal P_59;
        
        /// <remarks/>
        public decimal P_60;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_60Specified;
        
        /// <remarks/>
        public decimal P_61;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_61Specified;
        
        /// <remarks/>
        public decimal P_62;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_62Specified;
        
        /// <remarks/>
        public decimal P_63;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_63Specified;
        
        /// <remarks/>
        public decimal P_64;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_64Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_65", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_66", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public decimal Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("P_67", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_68", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public decimal Item2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName;
        
        /// <remarks/>
        public decimal P_69;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_69Specified;
        
        /// <remarks/>
        public decimal P_70;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_70Specified;
        
        /// <remarks/>
        public decimal P_71;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_71Specified;
        
        /// <remarks/>
        public decimal P_72;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_72Specified;
        
        /// <remarks/>
        public decimal P_73;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_73Specified;
        
        /// <remarks/>
        public decimal P_74;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_74Specified;
        
        /// <remarks/>
        public decimal P_75;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_75Specified;
        
        /// <remarks/>
        public decimal P_76;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_76Specified;
        
        /// <remarks/>
        public decimal P_77;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_77Specified;
        
        /// <remarks/>
        public decimal P_78;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_78Specified;
        
        /// <remarks/>
        public decimal P_79;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_79Specified;
        
        /// <remarks/>
        public decimal P_80;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_80Specified;
        
        /// <remarks/>
        public decimal P_81;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_81Specified;
        
        /// <remarks/>
        public decimal P_82;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_82Specified;
        
        /// <remarks/>
        public decimal P_83;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_83Specified;
        
        /// <remarks/>
        public decimal P_84;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_84Specified;
        
        /// <remarks/>
        public decimal P_85;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_85Specified;
        
        /// <remarks/>
        public decimal P_86;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_86Specified;
        
        /// <remarks/>
        public decimal P_87;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_87Specified;
        
        /// <remarks/>
        public decimal P_88;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_88Specified;
        
        /// <remarks/>
        public decimal P_89;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_89Specified;
        
        /// <remarks/>
        public decimal P_90;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_90Specified;
        
        /// <remarks/>
        public decimal P_91;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_91Specified;
        
        /// <remarks/>
        public decimal P_92;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_92Specified;
        
        /// <remarks/>
        public decimal P_93;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_93Specified;
        
        /// <remarks/>
        public decimal P_94;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_94Specified;
        
        /// <remarks/>
        public decimal P_95;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_95Specified;
        
        /// <remarks/>
        public decimal P_96;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_96Specified;
        
        /// <remarks/>
        public decimal P_97;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_97Specified;
        
        /// <remarks/>
        public decimal P_98;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_98Specified;
        
        /// <remarks/>
        public decimal P_99;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_99Specified;
        
        /// <remarks/>
        public decimal P_100;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_100Specified;
        
        /// <remarks/>
        public decimal P_101;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_101Specified;
        
        /// <remarks/>
        public decimal P_102;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_102Specified;
        
        /// <remarks/>
        public decimal P_103;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_103Specified;
        
        /// <remarks/>
        public decimal P_104;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_104Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_105;
        
        /// <remarks/>
        public string P_106;

        /// <remarks/>
        public decimal P_107;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_108;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_109;

        /// <remarks/>
        public sbyte P_110;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_110Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_111;
        
        /// <remarks/>
        public sbyte P_112;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_112Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_113;
        
        /// <remarks/>
        public sbyte P_114;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_114Specified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_115;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_116;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_22Specified;
    }
}
