using System;
using System.Windows.Forms;

namespace SolraRel.Classes
{
    /// <summary>
    /// Runs work from any thread on the user interface thread.
    /// </summary>
    public static class InvokeManager
    {
        /// <summary>
        /// Queues method on the thread of the program's first open form and returns at once;
        /// when no form is open, or when already on that thread, it runs here.
        /// </summary>
        public static void Invoke(Delegate method)
        {
            Form mainForm = null;
            if (Application.OpenForms.Count > 0)
                mainForm = Application.OpenForms[0];
            if (mainForm != null && !mainForm.IsDisposed && mainForm.IsHandleCreated && mainForm.InvokeRequired)
            {
                mainForm.BeginInvoke(method, method is EventHandler ? new object[] { null, EventArgs.Empty } : new object[0]);
                return;
            }
            if (method is EventHandler)
                ((EventHandler)method)(null, EventArgs.Empty);
            else
                method.DynamicInvoke();
        }
    }
}
