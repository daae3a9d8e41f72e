using System;
using System.Windows.Forms;

namespace SolraRel.Controls
{
    /// <summary>
    /// This control is a tab control that hides the tabs.
    /// </summary>
    internal class PageControl : TabControl
    {
        private bool _tabsVisible;

        /// <summary>
        /// Gets or sets a value indicating whether to show or hide the tabs
        /// </summary>
        /// <value>True to show, false to hide</value>
        [System.ComponentModel.DefaultValue(false)]
        public bool TabsVisible
        {
            get
            {
                return _tabsVisible;
            }
            set
            {
                if (_tabsVisible == value)
                {
                    // we already have this value, don't do anything
                    return;
                }

                _tabsVisible = value;
                // The tab area is worked out when the native window is created, so changing
                // visibility needs a new handle.
                RecreateHandle();
            }
        }

        /// <summary>
        /// Hides the tabs if the user does not want them.  Called when the tab
        /// control needs to be repainted.
        /// </summary>
        /// <param name="m">message</param>
        protected override void WndProc(ref Message m)
        {
            // With the tabs hidden, answering TCM_ADJUSTRECT with 1 stops the control from keeping
            // room for the tab strip, so the page fills the whole control. In the designer the
            // tabs stay visible so pages can still be picked.
            if (m.Msg == 0x1328 &&  // TCM_ADJUSTRECT
                TabsVisible == false &&
                this.DesignMode == false)
            {
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Prevents the user from using Ctrl+Tab to switch between tabs.
        /// </summary>
        /// <param name="ke">Key event information.</param>
        protected override void OnKeyDown( KeyEventArgs ke )
        {
            // With the tabs hidden, Ctrl+Tab is swallowed so pages change only from code.
            if( ke.Control && ke.KeyCode == Keys.Tab && TabsVisible == false)
            {
                return;
            }
            base.OnKeyDown( ke );
        }
    }
}
