/*
 * Creates one grid cell per configuration item, choosing the cell kind from the item's value type.
 * Numeric and string types get an empty text box cell, and drop lists get a combo box listing each
 * option's name. Every created cell keeps its item in Tag and is recorded in AllCells under the
 * item's key, so callers can look cells up later.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZTools.UI.DataGrid;
using System.Diagnostics;
using static ZTools.UI.DataGrid.ValueRange;

namespace IDManager.View.ConfigTable
{
    public class DataGridViewCellFactory
    {
        public DataGridViewCell CreateDataGridViewCell(ConfigItem item)
        {
            switch (item.Range.ValueType)
            {
                case ValueType_E.VT_Int:
                case ValueType_E.VT_HexInt:
                case ValueType_E.VT_BinaryInt:
                case ValueType_E.VT_String:
                case ValueType_E.VT_Uint:
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Tag = item;
                    cell.Value = "";
                    // Dictionary.Add throws ArgumentException on a repeated key, so each
                    // ConfigItem_E can be created only once per factory.
                    AllCells.Add(item.ConfigItem_E, cell);
                    return cell;
                case ZTools.UI.DataGrid.ValueType_E.VT_DropList:
                    DataGridViewComboBoxCell combo = new DataGridViewComboBoxCell();
                    // Only the names are added, so the combo shows and stores option names, not
                    // their values.
                    foreach (DropListValue dropvalue in item.Range.ValueList)
                    {
                        combo.Items.Add(dropvalue.Name);
                    }
                    
                    combo.Tag = item;
                    AllCells.Add(item.ConfigItem_E, combo);
                    return combo;
                // An unlisted type fails the assertion in debug builds and yields null; nothing is
                // added to AllCells.
                default:
                    Debug.Assert(false, "Value Type invalid!");
                    break;
            }
            return null;
        }
        public Dictionary<ConfigItem_E, DataGridViewCell> AllCells = new Dictionary<ConfigItem_E, DataGridViewCell>();
    }
}
