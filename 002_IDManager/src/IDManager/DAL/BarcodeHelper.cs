/*
 * Maps barcode types to display names and back, using one static table keyed by enum value and
 * another keyed by single characters. The name lookups return "Unknown" on a miss. The reverse
 * lookup scans only the enum-keyed table and returns CodeUnknown when nothing matches. Both tables
 * are shared and read-only after initialization.
 */
using System.Collections.Generic;
using Ixtelin.Reader.Bank.Code;

namespace IDManager.DAL
{
    public class BarcodeHelper
    {
        /// <summary>
        /// These names are also the only strings BarcodeType recognises, so changing a value here
        /// changes which input strings map back to an enum value.
        /// </summary>
        public static readonly Dictionary<CodeType_E, string> DicCodeType2Name = new Dictionary<CodeType_E, string>()
        {
            {CodeType_E.CodeQr,"QR"},
            {CodeType_E.CodeDm,"DataMatrix"},
            {CodeType_E.CodePdf417,"PDF417"},
            {CodeType_E.CodeGs1DatabarRss,"GS1Databar(RSS)"},
            {CodeType_E.Code39,"Code39"},
            {CodeType_E.CodeItf,"ITF"},
            {CodeType_E.Code2Of5,"2of5"},
            {CodeType_E.CodeCodebar,"Codabar"},
            {CodeType_E.CodeUpcEanJan,"UPC/EAN/JAN"},
            {CodeType_E.CodeGs1128,"GS1-128(Code128)"},
            {CodeType_E.CodeCoop2Of5,"COOP2of5"},
            {CodeType_E.CodeCode93,"Code93"},
            {CodeType_E.CodeCcabgs1,"CC-A/B(GS1 Databar)"},
            {CodeType_E.CodeCcabeanUpc,"CC-A/B(UPC/EAN)"},
            {CodeType_E.CodeCcabcgs1,"CC-A/B/C(GS1-128)"},
            {CodeType_E.CodePharmacode,"PharmaCode"},
            {CodeType_E.CodePostal,"Postal"},
            {CodeType_E.CodeDotCode,"DotCode"},

        };

        /// <summary>
        /// Character-keyed names, used only by the char overload of BarcodeName; BarcodeType never
        /// searches this table, so a name that appears only here, such as "EAN13", resolves to
        /// CodeUnknown.
        /// </summary>
        public static readonly Dictionary<char, string> DicCodeType2Name1 = new Dictionary<char, string>()
        {
            {'a',"Codabar"},
            {'b',"Code39"},
            {'c',"UPCA"},
            {'d',"EAN13"},
            {'e',"I25"},
            {'f',"S25"},
            {'g',"MSI"},
            {'h',"CODE11"},
            {'i',"Code93"},
            {'j',"GS1-128(Code128)"},
            {'k',"UNUSED"},
            {'l',"CODE49"},
            {'m',"M25"},
            {'n',"PLESSEY"},
            {'o',"CODE16K"},
            {'p',"CHANNELCODE"},
            {'q',"CODABLOCK"},
            {'r',"PDF417"},
            {'s',"QR"},
            {'-',"MICROQR_ALT"},
            {'t',"TELEPEN"},
            {'u',"CODEZ"},
            {'v',"VERICODE"},
            {'w',"DataMatrix"},
            {'x',"MAXICODE"},
            {'y',"RSS"}

        };

        public static string BarcodeName(CodeType_E codeType)
        {
            string name = null;
            // TryGetValue leaves name null on a miss, so the explicit fallback is what turns an
            // unmapped type into "Unknown" rather than null.
            if (DicCodeType2Name.TryGetValue(codeType, out name))
            {
                return name;
            }
            return "Unknown";
        }

        public static string BarcodeName(char codeType)
        {
            string name = null;
            if (DicCodeType2Name1.TryGetValue(codeType, out name))
            {
                return name;
            }
            return "Unknown";
        }
        /// <summary>
        /// Linear scan with string.Equals, which is ordinal and case-sensitive: "QR" gives CodeQr
        /// but "qr" gives CodeUnknown. A null name never matches and also yields CodeUnknown. The
        /// names are distinct, so the first match is the only one.
        /// </summary>
        public static CodeType_E BarcodeType(string name)
        {
            foreach (var item in DicCodeType2Name)
            {
                if (item.Value.Equals(name))
                    return item.Key;
            }
            return CodeType_E.CodeUnknown;
        }
    }
}
