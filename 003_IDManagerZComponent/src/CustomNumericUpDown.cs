using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Numeric up-down whose MouseWheel handlers run before the wheel steps the value, and can stop
    /// it by setting <see cref="HandledMouseEventArgs.Handled"/>.
    /// </summary>
    public class CustomNumericUpDown : NumericUpDown
    {
        public new event MouseEventHandler MouseWheel;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var handled = e as HandledMouseEventArgs ?? new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            MouseWheel?.Invoke(this, handled);
            if (!handled.Handled)
            {
                StepByWheel(handled);
            }
        }

        protected virtual void StepByWheel(HandledMouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }
    }
}
