/*
 * Returns a default count per barcode type: 64 for the three CC-A/B types and 128 for every other
 * type.
 */
using Ixtelin.Reader.Bank.Code;

namespace IDManager.DAL
{
    public class BarcodeCnt
    {
        public static int DefaultCount(CodeType_E codeType)
        {
            switch (codeType)
            {
                case CodeType_E.CodeCcabgs1:
                case CodeType_E.CodeCcabeanUpc:
                case CodeType_E.CodeCcabcgs1:
                    return 64;
                default:
                    return 128;
            }
        }
    }
}
