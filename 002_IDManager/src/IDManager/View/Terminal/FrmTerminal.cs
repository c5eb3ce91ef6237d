using IDManager.DAL;

namespace IDManager.View.Terminal
{
    /// <summary>
    /// The terminal that the PIC code tool opens beside itself: the same window as the Ethernet
    /// terminal of the Tools menu.
    /// </summary>
    public class FrmTerminal : FrmDataTerminal
    {
        public FrmTerminal(Reader reader) : base(reader)
        {
        }
    }
}
