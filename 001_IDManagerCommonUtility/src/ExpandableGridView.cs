using System.Windows.Forms;

namespace IDManager.CommonUtility
{
    /// <summary>
    /// Grid view for rows that open onto detail rows. The reading panels name it only through a
    /// using alias; it adds nothing to <see cref="DataGridView"/> yet.
    /// </summary>
    public class ExpandableGridView : DataGridView
    {
    }
}
