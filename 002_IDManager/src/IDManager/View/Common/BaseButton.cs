/*
 * Declares two interfaces. One registers and unregisters editing forms. The other reports whether
 * any editing form, or a named one, exists, and raises an event when that state changes.
 */
using IDManager.Common;


namespace IDManager.View.Common {
    public interface IEditingFormRegister {
        void Register(System.Windows.Forms.Form form);
        void Unregister(System.Windows.Forms.Form form);
    }

    public interface IEditingFormState {
        bool IsExistEditingForm { get; }
        event System.EventHandler EditingFormStateUpdated;
        bool IsExistTargetEditingForm(string targetFormName);
    }
}
