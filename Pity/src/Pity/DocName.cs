/*
 * Maps a DocType value to the name shown for that form. A value with no case in the switch,
 * including any member added to the enum later, yields the default "no name" text.
 */
namespace Pity
{
    public class DocName
    {
        /// <summary>
        /// The labels are literal strings rather than text derived from the enum member names. A
        /// new form type therefore needs its own case here.
        /// </summary>
        public static string GetFriendlyName(DocType t)
        {
            // This default is returned unchanged when the switch matches no case.
            string res = "no name";
            switch (t)
            {
                case DocType.PIT_28_Document:
                    res = "PIT-28";
                    break;
                case DocType.PIT_36_Document:
                    res = "PIT-36";
                    break;
                case DocType.PIT_36L_Document:
                    res = "PIT-36L";
                    break;
                case DocType.PIT_37_Document:
                    res = "PIT-37";
                    break;
                case DocType.PIT_38_Document:
                    res = "PIT-38";
                    break;
                case DocType.PIT_39_Document:
                    res = "PIT-39";
                    break;
                case DocType.PIT_40_Document:
                    res = "PIT-40";
                    break;
                case DocType.PIT_B_Document:
                    res = "PIT-B";
                    break;
                case DocType.PIT_D_Document:
                    res = "PIT-D";
                    break;
                case DocType.PIT_O_Document:
                    res = "PIT-O";
                    break;
                case DocType.PIT_M_Document:
                    res = "PIT-M";
                    break;
                case DocType.PIT_Z_Document:
                    res = "PIT-Z";
                    break;
                case DocType.PIT_ZG_Document:
                    res = "PIT-ZG";
                    break;
                // The label adds a hyphen that the enum member name lacks. Any code that compares
                // against these labels must use the exact strings.
                case DocType.PIT_SSER_Document:
                    res = "PIT-SSE-R";
                    break;
                // The suffix is lowercase here ("PIT-28a", "PIT-28b"), while PIT-2K keeps an
                // uppercase letter.
                case DocType.PIT_28A_Document:
                    res = "PIT-28a";
                    break;
                case DocType.PIT_28B_Document:
                    res = "PIT-28b";
                    break;
                case DocType.PIT_2K_Document:
                    res = "PIT-2K";
                    break;
                case DocType.NIP_1_Document:
                    res = "NIP-1";
                    break;
                case DocType.NIP_3_Document:
                    res = "NIP-3";
                    break;
                case DocType.NIP_B_Document:
                    res = "NIP-B";
                    break;
                case DocType.NIP_C_Document:
                    res = "NIP-C";
                    break;
                case DocType.UPL_1_Document:
                    res = "UPL-1";
                    break;
                // This is the only label that is a phrase rather than a form code.
                case DocType.Przelew_Document:
                    res = "Blankiet przelewu";
                    break;
            }
            return res;
        }
    }
}
