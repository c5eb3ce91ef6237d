/*
 * Defines a view contract with a name, a tab order, a change event and EndEdit.
 */
using System;

namespace IDManager.View {
    public interface IBindingView {
        string Name { get; set; }
        int TabIndex { get; set; }
        event EventHandler ValueChanged;
        void EndEdit();
    }
}
