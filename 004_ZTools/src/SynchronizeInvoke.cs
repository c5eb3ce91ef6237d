using System;
using System.ComponentModel;

namespace ZTools
{
    public static class SynchronizeInvoke
    {
        /// <summary>
        /// Runs the action on the thread that owns the object (the UI thread for a control),
        /// waiting for it; when called on that thread already the action runs directly.
        /// </summary>
        public static void InvokeIfRequired<T>(this T obj, Action<T> action) where T : ISynchronizeInvoke
        {
            if (obj.InvokeRequired)
            {
                obj.Invoke(action, new object[] { obj });
            }
            else
            {
                action(obj);
            }
        }
    }
}
