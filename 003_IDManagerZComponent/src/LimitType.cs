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
        LetterOrNumeric = 4
    }

}
