/*
 * Subclasses the WinForms DataGridView, adding nothing but an internal constructor.
 */
using System.Windows.Forms;

namespace IDManager.View.Operation
{
    class MasterSlaveDataGridView : DataGridView
    {
        /// <summary>
        /// Being internal, only code in this assembly can create the grid.
        /// </summary>
        internal MasterSlaveDataGridView() : base()
        {

        }
    }
}
