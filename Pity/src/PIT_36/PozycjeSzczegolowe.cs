namespace PIT_36 {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PozycjeSzczegolowe {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42Specified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_42aSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_323Specified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_324Specified;
        public sbyte P_6;
        
        public sbyte P_7;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_7Specified;
        
        public sbyte P_8;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_8Specified;
        
        public sbyte P_39;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39Specified;
        
        public sbyte P_39a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_39aSpecified;
        
        public sbyte P_40;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40Specified;
        
        public sbyte P_40a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_40aSpecified;
        
        public sbyte P_41;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41Specified;
        
        public sbyte P_41a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_41aSpecified;
        
        public sbyte P_42;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_43;
        
        public sbyte P_42a;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string P_44;
        
        public decimal P_45;
        
        public decimal P_46;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_46Specified;
        
        public decimal P_47;
        
        public decimal P_48;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_48Specified;
        
        public decimal P_49;
        
        public decimal P_50;
        
        public decimal P_51;
        
        public decimal P_52;
        
        public decimal P_53;
        
        public decimal P_54;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_54Specified;
        
        public decimal P_55;
        
        public decimal P_56;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_56Specified;
        
        public decimal P_57;
        
        public decimal P_58;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_58Specified;
        
        public decimal P_59;
        
        public decimal P_60;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_60Specified;
        
        public decimal P_61;
        
        public decimal P_62;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_62Specified;
        
        public decimal P_63;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_70Specified;
        
        public decimal P_71;
        
        public decimal P_72;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_72Specified;
        
        public decimal P_73;
        
        public decimal P_74;
        
        public decimal P_75;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_75Specified;
        
        public decimal P_76;
        
        public decimal P_77;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_77Specified;
        
        public decimal P_78;
        
        public decimal P_79;
        
        public decimal P_80;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_80Specified;
        
        public decimal P_81;
        
        public decimal P_82;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_82Specified;
        
        public decimal P_83;
        
        public decimal P_84;
        
        public decimal P_85;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_85Specified;
        
        public decimal P_86;
        
        public decimal P_87;
        
        public decimal P_88;
        
        public decimal P_89;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_89Specified;
        
        public decimal P_90;
        
        public decimal P_91;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_91Specified;
        
        public decimal P_92;
        
        public decimal P_93;
        
        public decimal P_94;
        
        public decimal P_95;
        
        public decimal P_96;
        
        public decimal P_97;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_97Specified;
        
        public decimal P_98;
        
        public decimal P_99;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_99Specified;
        
        public decimal P_100;
        
        public decimal P_101;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_101Specified;
        
        public decimal P_102;
        
        public decimal P_103;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_103Specified;
        
        public decimal P_104;
        
        public decimal P_105;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_105Specified;
        
        public decimal P_106;
        
        public decimal P_107;
        
        public decimal P_108;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_108Specified;
        
        public decimal P_109;
        
        public decimal P_110;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_110Specified;
        
        public decimal P_111;
        
        public decimal P_112;
        
        public decimal P_113;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_113Specified;
        
        public decimal P_114;
        
        public decimal P_115;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_115Specified;
        
        public decimal P_116;
        
        public decimal P_117;
        
        public decimal P_118;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_118Specified;
        
        public decimal P_119;
        
        public decimal P_120;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_120Specified;
        
        public decimal P_121;
        
        public decimal P_122;
        
        public decimal P_123;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_123Specified;
        
        public decimal P_124;
        
        public decimal P_125;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_125Specified;
        
        public decimal P_126;
        
        public decimal P_127;
        
        public decimal P_128;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_128Specified;
        
        public decimal P_129;
        
        public decimal P_130;
        
        public decimal P_131;
        
        public decimal P_133;
        
        public decimal P_132;
        
        public decimal P_134;
        
        public decimal P_135;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_135Specified;
        
        public decimal P_136;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_136Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_137a;
        
        public decimal P_137;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_138a;
        
        public decimal P_138;
        
        public decimal P_139;
        
        public decimal P_141;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_141Specified;
        
        public decimal P_140;
        
        public decimal P_142;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_142Specified;
        
        public decimal P_143;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_143Specified;
        
        public decimal P_144;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_144Specified;
        
        public decimal P_145;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_145Specified;
        
        public decimal P_146;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_146Specified;
        
        public decimal P_147;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_147Specified;
        
        public decimal P_148;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_148Specified;
        
        public decimal P_149;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_149Specified;
        
        public decimal P_150;
        
        public decimal P_151;
        
        public decimal P_152;
        
        public decimal P_153;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_153Specified;
        
        public decimal P_154;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_154Specified;
        
        public decimal P_155;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_155Specified;
        
        public decimal P_156;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_156Specified;
        
        public decimal P_157;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_157Specified;
        
        public decimal P_158;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_158Specified;
        
        public decimal P_159;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_159Specified;
        
        public decimal P_160;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_160Specified;
        
        public decimal P_161;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_161Specified;
        
        public decimal P_162;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_162Specified;
        
        public decimal P_163;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_163Specified;
        
        public decimal P_164;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_164Specified;
        
        public decimal P_165;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_165Specified;
        
        public decimal P_166;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_166Specified;
        
        public decimal P_167;
        
        public decimal P_168;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_168Specified;
        
        public decimal P_169;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_169Specified;
        
        public decimal P_170;
        
        public decimal P_171;
        
        public decimal P_172;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_172Specified;
        
        public decimal P_173;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_173Specified;
        
        public decimal P_174;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_174Specified;
        
        public decimal P_175;
        
        public decimal P_176;
        
        public decimal P_178;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_178Specified;
        
        public decimal P_177;
        
        public decimal P_179;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_179Specified;
        
        public decimal P_180;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_180Specified;
        
        public decimal P_181;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_181Specified;
        
        public decimal P_182;
        
        public decimal P_183;
        
        public decimal P_184;
        
        public decimal P_185;
        
        public decimal P_186;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_186Specified;
        
        public decimal P_187;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_187Specified;
        
        public decimal P_188;
        
        public decimal P_189;
        
        [System.Xml.Serialization.XmlElementAttribute("P_191", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_190", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName;
        
        public decimal P_192;
        
        public decimal P_193;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_193Specified;
        
        public decimal P_194;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_194Specified;
        
        public decimal P_195;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_195Specified;
        
        public decimal P_196;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_196Specified;
        
        public decimal P_197;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_197Specified;
        
        public decimal P_198;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_198Specified;
        
        public decimal P_199;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_199Specified;
        
        public decimal P_200;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_200Specified;
        
        public decimal P_201;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_201Specified;
        
        public decimal P_202;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_202Specified;
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        [System.Xml.Serialization.XmlElementAttribute("P_203", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_205", typeof(decimal))]
        public decimal Item1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName;
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        [System.Xml.Serialization.XmlElementAttribute("P_204", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("P_206", typeof(decimal))]
        public decimal Item2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName;
        
        [System.Xml.Serialization.XmlElementAttribute("P_207", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
        [System.Xml.Serialization.XmlElementAttribute("P_208", typeof(decimal))]
        public decimal Item3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item3ChoiceType Item3ElementName;
        
        public decimal P_209;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_209Specified;
        
        public decimal P_210;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_210Specified;
        
        public decimal P_211;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_211Specified;
        
        public decimal P_212;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_212Specified;
        
        public decimal P_213;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_213Specified;
        
        public decimal P_214;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_214Specified;
        
        public decimal P_215;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_215Specified;
        
        public decimal P_216;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_216Specified;
        
        public decimal P_217;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_217Specified;
        
        public decimal P_218;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_218Specified;
        
        public decimal P_219;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_219Specified;
        
        public decimal P_220;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_220Specified;
        
        public decimal P_221;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_221Specified;
        
        public decimal P_222;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_222Specified;
        
        public decimal P_223;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_223Specified;
        
        public decimal P_224;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_224Specified;
        
        public decimal P_225;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_225Specified;
        
        public decimal P_226;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_226Specified;
        
        public decimal P_227;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_227Specified;
        
        public decimal P_228;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_228Specified;
        
        public decimal P_229;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_229Specified;
        
        public decimal P_230;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_230Specified;
        
        public decimal P_231;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_231Specified;
        
        public decimal P_232;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_232Specified;
        
        public decimal P_233;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_233Specified;
        
        public decimal P_234;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_234Specified;
        
        public decimal P_235;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_235Specified;
        
        public decimal P_236;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_236Specified;
        
        public decimal P_237;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_237Specified;
        
        public decimal P_238;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_238Specified;
        
        public decimal P_239;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_239Specified;
        
        public decimal P_240;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_240Specified;
        
        public decimal P_241;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_241Specified;
        
        public decimal P_242;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_242Specified;
        
        public decimal P_243;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_243Specified;
        
        public decimal P_244;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_244Specified;
        
        public decimal P_245;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_245Specified;
        
        public decimal P_246;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_246Specified;
        
        public decimal P_247;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_247Specified;
        
        public decimal P_248;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_248Specified;
        
        public decimal P_249;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_249Specified;
        
        public decimal P_250;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_250Specified;
        
        public decimal P_251;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_251Specified;
        
        public decimal P_252;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_252Specified;
        
        public decimal P_253;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_253Specified;
        
        public decimal P_254;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_254Specified;
        
        public decimal P_255;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_255Specified;
        
        public decimal P_256;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_256Specified;
        
        public decimal P_257;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_257Specified;
        
        public decimal P_258;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_258Specified;
        
        public decimal P_259;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_259Specified;
        
        public decimal P_260;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_260Specified;
        
        public decimal P_261;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_261Specified;
        
        public decimal P_262;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_262Specified;
        
        public decimal P_263;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_263Specified;
        
        public decimal P_264;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_264Specified;
        
        public decimal P_265;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_265Specified;
        
        public decimal P_266;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_266Specified;
        
        public decimal P_267;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_267Specified;
        
        public decimal P_268;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_268Specified;
        
        public decimal P_269;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_269Specified;
        
        public decimal P_270;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_270Specified;
        
        public decimal P_271;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_271Specified;
        
        public decimal P_272;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_272Specified;
        
        public decimal P_273;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_273Specified;
        
        public decimal P_274;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_274Specified;
        
        public decimal P_275;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_275Specified;
        
        public decimal P_276;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_276Specified;
        
        public decimal P_277;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_277Specified;
        
        public decimal P_278;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_278Specified;
        
        public decimal P_279;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_279Specified;
        
        public decimal P_280;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_280Specified;
        
        public decimal P_281;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_281Specified;
        
        public decimal P_282;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_282Specified;
        
        public decimal P_283;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_283Specified;
        
        public decimal P_284;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_284Specified;
        
        public decimal P_285;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_285Specified;
        
        public decimal P_286;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_286Specified;
        
        public decimal P_287;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_287Specified;
        
        public decimal P_288;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_288Specified;
        
        public decimal P_289;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_289Specified;
        
        public decimal P_290;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_290Specified;
        
        public decimal P_291;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_291Specified;
        
        public decimal P_292;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_292Specified;
        
        public decimal P_293;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_293Specified;
        
        public decimal P_294;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_294Specified;
        
        public decimal P_295;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_295Specified;
        
        public decimal P_296;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_296Specified;
        
        public decimal P_297;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_297Specified;
        
        public decimal P_298;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_298Specified;
        
        public decimal P_299;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_299Specified;
        
        public decimal P_300;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_300Specified;
        
        public decimal P_301;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_301Specified;
        
        public decimal P_302;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_302Specified;
        
        public decimal P_303;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_303Specified;
        
        public decimal P_304;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_304Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_305;
        
        public string P_306;
        
        public decimal P_307;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_308;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_309;
        
        public sbyte P_310;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_310Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_311;
        
        public sbyte P_312;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_312Specified;
        
        public sbyte P_313;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_313Specified;
        
        public sbyte P_314;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_314Specified;
        
        public sbyte P_315;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_315Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_316;
        
        public sbyte P_317;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_317Specified;
        
        public sbyte P_318;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_318Specified;
        
        public sbyte P_319;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_319Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_320;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_321;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string P_322;
        
        public sbyte P_323;
        
        public sbyte P_324;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string P_325;
    }
}
