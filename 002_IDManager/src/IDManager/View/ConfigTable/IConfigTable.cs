/*
 * Abstract tree-grid base for configuration tables, holding a reader helper set through SetReader
 * and an optional upload callback that takes a freeze flag.
 */
using System.Windows.Forms;

namespace IDManager.View.ConfigTable
{
    public abstract class IConfigTable : AdvancedDataGridView.TreeGridView
    {
        public delegate void UploadConfig(bool bFreeze);

        public abstract void OnLoadSucc();
        public void SetReader(IDManager.DAL.Reader reader)
        {
            // Each call replaces the previous helper; _ReaderHolder stays null until called.
            _ReaderHolder = new DAL.BaseReaderHelper(reader);
        }

        protected DAL.BaseReaderHelper _ReaderHolder = null;

        public UploadConfig UploadConfigHandler = null;
    }
}
