namespace Pity
{
    /// <summary>
    /// Every form and attachment the program knows. The member name is also the name of the
    /// document class and the Name attribute written to a statement file.
    /// </summary>
    public enum DocType
    {
        PIT_28_Document,
        PIT_36_Document,
        PIT_36L_Document,
        PIT_37_Document,
        PIT_38_Document,
        PIT_39_Document,
        PIT_40_Document,
        PIT_B_Document,
        PIT_D_Document,
        PIT_O_Document,
        PIT_M_Document,
        PIT_Z_Document,
        PIT_ZG_Document,
        PIT_SSER_Document,
        PIT_28A_Document,
        PIT_28B_Document,
        PIT_2K_Document,
        NIP_1_Document,
        NIP_3_Document,
        NIP_B_Document,
        NIP_C_Document,
        UPL_1_Document,
        Przelew_Document
    }
}
