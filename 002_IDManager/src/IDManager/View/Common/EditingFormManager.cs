/*
 * Keeps one shared list of open editing forms and raises EditingFormStateUpdated only when that
 * list goes from empty to non-empty or back. The static accessor builds a single manager and hands
 * out that same instance through two interfaces, one for registering forms and one for reading the
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IDManager.View.Common
{
    internal class EditingFormManager : IEditingFormRegister, IEditingFormState
    {
        public event EventHandler EditingFormStateUpdated;
        private readonly List<Form> _listEditingForm;

        public bool IsExistEditingForm => Count > 0;
        private int Count => _listEditingForm.Count;

        public void Register(Form form)
        {
            // A form already in the list is ignored, so it counts once and raises nothing.
            if (_listEditingForm.Contains(form) == false)
            {
                _listEditingForm.Add(form);
                // Only the first form fires the event; later ones leave IsExistEditingForm true,
                // so listeners are not told again.
                if (Count == 1)
                {
                    NotifyEditingFormStateUpdated();
                }
            }
        }

        public void Unregister(Form form)
        {
            if (_listEditingForm.Contains(form))
            {
                _listEditingForm.Remove(form);
                // Fires only when the last form leaves, matching IsExistEditingForm turning false.
                if (Count == 0)
                {
                    NotifyEditingFormStateUpdated();
                }
            }
        }

        public bool IsExistTargetEditingForm(string targetFormName)
        {
            foreach (var openForm in _listEditingForm)
            {
                // Matches on Form.Name alone, so forms sharing a name are not told apart.
                if (openForm.Name == targetFormName)
                {
                    return true;
                }
            }
            return false;
        }

        public EditingFormManager()
        {
            _listEditingForm = new List<Form>();
        }

        private void NotifyEditingFormStateUpdated()
        {
            EditingFormStateUpdated?.Invoke(this, new EventArgs());
        }
    }

    public static class EditingFormStateAccessor
    {
        private static EditingFormManager Manager { get; set; }
        /// <summary>
        /// State and Register return the same manager, so registrations through one show in the
        /// other.
        /// </summary>
        public static IEditingFormState State => Manager;
        public static IEditingFormRegister Register => Manager;

        static EditingFormStateAccessor()
        {
            Manager = new EditingFormManager();
        }
    }
}
