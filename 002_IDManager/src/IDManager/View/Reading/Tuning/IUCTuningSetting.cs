using System.Windows.Forms;
using Ixtelin.Reader.Tune;

namespace IDManager.View.Reading.Tuning
{
    /// <summary>
    /// A model's auto-tune options panel: InitUI shows the tune options, UpdateTuneOpt writes the
    /// edits back into them and returns them for the tune command.
    /// </summary>
    public abstract class IUCTuningSetting : UserControl
    {
        public abstract void InitUI(TuneOpt tuneOpt);

        public abstract TuneOpt UpdateTuneOpt();
    }
}
