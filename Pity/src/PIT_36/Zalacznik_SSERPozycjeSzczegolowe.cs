namespace PIT_36 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Zalacznik_SSERPozycjeSzczegolowe {
        public sbyte P_6a;
        
        public string P_7;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_8;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_9;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_10;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime P_11;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_11Specified;
        
        public sbyte P_12;
        
        public decimal P_13;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13Specified;
        
        public decimal P_14;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14Specified;
        
        public decimal P_15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_15Specified;
        
        public decimal P_16;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_16Specified;
        
        public decimal P_17;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_17Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_18A;
        
        public decimal P_18;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_18Specified;
        
        public decimal P_19;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_19Specified;
        
        public decimal P_20;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_20Specified;
        
        public decimal P_21;
        
        public decimal P_22;
        
        public decimal P_23;
        
        public decimal P_24;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_24Specified;
        
        public decimal P_25;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_25Specified;
        
        public decimal P_26;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_26Specified;
        
        public decimal P_27;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_27Specified;
        
        public decimal P_28;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_28Specified;
        
        public decimal P_29;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_29Specified;
        
        public decimal P_30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_30Specified;
        
        public decimal P_31;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_31Specified;
        
        public decimal P_32;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_32Specified;
        
        public decimal P_33;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_33Specified;
        
        public decimal P_34;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_34Specified;
        
        public decimal P_35;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_35Specified;
        
        public decimal P_36;
        
        public decimal P_37;
        
        public decimal P_38;
        
        public decimal P_39;
        
        public decimal P_40;
        
        public decimal P_41;
        
        public decimal P_42;
        
        public decimal P_43;
        
        public decimal P_44;
        
        public decimal P_45;
        
        public decimal P_46;
        
        public decimal P_47;
        
        public decimal P_48;
        
        public decimal P_49;
        
        public decimal P_50;
        
        public decimal P_51;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_51Specified;
        
        public decimal P_52;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_52Specified;
        
        [System.Xml.Serialization.XmlElementAttribute("P_53", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_54", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
        public decimal P_55;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_55Specified;
        
        public decimal P_56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;
        
        public decimal P_57;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_57Specified;
        
        public decimal P_58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_58Specified;
        
        public decimal P_59;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_59Specified;
        
        public decimal P_60;
        
        public decimal P_61;
        
        public decimal P_62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_62Specified;
        
        public decimal P_63;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_63Specified;
        
        public decimal P_64;
        
        public decimal P_65;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_65Specified;
        
        public decimal P_66;
        
        public decimal P_67;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_67Specified;
        
        public decimal P_68;
        
        public decimal P_69;
        
        public decimal P_70;
        
        public decimal P_71;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_71Specified;
        
        public decimal P_72;
        
        public decimal P_73;
        
        public decimal P_74;
        
        public decimal P_75;
        
        public decimal P_76;
        
        public decimal P_77;
        
        public string P_78;
        
        public decimal P_79;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_79Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_80;
        
        public string P_81;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_82;
        
        public string P_83;
        
        public decimal P_84;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_84Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_85;
        
        public string P_86;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_87;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_88;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_89;
    }
}
