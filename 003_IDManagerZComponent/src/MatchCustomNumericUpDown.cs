using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// <see cref="CustomNumericUpDown"/> with extra wheel handling: with <see cref="EnabledExtra"/>
    /// and <see cref="SlowWheel"/> set, one wheel notch steps the value by one Increment, whatever
    /// the system's scroll-lines setting.
    /// </summary>
    public class MatchCustomNumericUpDown : CustomNumericUpDown
    {
        [DefaultValue(false)]
        public bool EnabledExtra { get; set; }

        [DefaultValue(false)]
        public bool SlowWheel { get; set; }

        protected override void StepByWheel(HandledMouseEventArgs e)
        {
            if (!(EnabledExtra && SlowWheel))
            {
                base.StepByWheel(e);
                return;
            }
            e.Handled = true;
            if (e.Delta > 0)
            {
                UpButton();
            }
            else if (e.Delta < 0)
            {
                DownButton();
            }
        }
    }
}
