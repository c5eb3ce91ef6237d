using System.Text;
using System.Windows.Forms;

namespace IDManager.ZComponent
{
    // 入力制限の種類
    public enum LimitType
    {
        /// <summary>
        /// The numeric values are explicit, so existing entries keep their numbers if members are
        /// added.
        /// </summary>
        None = 0,
        Numeric = 1,
        Hex = 2,
        Ascii = 3,
        LetterOrNumeric = 4,

        // Other names the panels give these kinds; each stands for the kind of box it is set on.
        Digit = Numeric,
        Int = Numeric,
        Num = Numeric,
        Whole = Numeric,
        正整数 = Numeric,
        Integer = Numeric, Number = Numeric, OnlyNum = Numeric, OnlyNumbers = Numeric,
        IncludeUintNum = Numeric, PosiOrZero = Numeric,
        EN02 = Hex,
        ASCII = Ascii,
        AscII = Ascii,
        EN = Ascii,
        SignedWhole = Ascii,
        HexAndSpace = Ascii,
        Alpha = LetterOrNumeric,
        HalfAlphaNumeric = LetterOrNumeric,
        AllowString = None,
        Undefined = None
    }

}
