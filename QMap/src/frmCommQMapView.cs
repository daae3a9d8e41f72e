/*
 * Hosts a local HTML map page in a WebBrowser, forwards position updates and map commands to
 * script functions in that page, and passes the page's mouse-leave and key-down events and the
 * form's closing bounds on to subscribers. On load, the form points the browser at QMap.html in an
 * html folder. When the document finishes loading, documentLoaded is set and the body's handlers
 * are attached. UpdatePosition is ignored until then. Each script call runs through
 * webBrowser.Invoke, so callers on other threads can use it, and any exception is shown in a
 * message box.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Security.Permissions;

namespace QMap
{
    public partial class frmCommQMapView : Form
    {
        // declare the delegate
        public delegate void updateParentEventHandler(string titleString);
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public delegate void MouseMovement();
        public delegate void KeyMovement(int keyCode);

        // the event handler
        public event updateParentEventHandler updateMainWindow;
        public event UpdateWindowEventHandler UpdatePortManager;
        public event MouseMovement mouseMovementLeave;
        public event KeyMovement keyMovementDown;

        /// <summary>
        /// Set only in webBrowser_DocumentCompleted; UpdatePosition checks it because InvokeScript
        /// needs the page's script to exist.
        /// </summary>
        public bool documentLoaded = false;

        // these are necessary to update the output window to be the same size as before when the window is closed and reopened.
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;

        public frmCommQMapView()
        {
            InitializeComponent();
        }

        private void frmCommQMapView_Load(object sender, EventArgs e)
        {

            try
            {
                // find the main path of CommQ
                DirectoryInfo path = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory);
                // For a base directory of C:\app\bin\, GetParent strips only the trailing
                // separator, giving C:\app\bin, so path.Parent gives
                // file:\\\C:\app\html\QMap.html.
                string fullpath = "file:\\\\\\" + path.Parent.FullName + "\\html\\QMap.html";
                webBrowser.Url = new Uri(fullpath);
            }
            catch (Exception ex)
            {
                // A failure here leaves documentLoaded false, so later position updates are
                // dropped silently.
                MessageBox.Show("Cannot load QMap.html\n" + ex.Message);
            }
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // webBrowser has succesfully loaded the map webpage so you are safe to create object
            documentLoaded = true;

            // Removing each handler before adding it keeps it attached only once if this event
            // fires again for the same body.
            webBrowser.Document.Body.MouseEnter -= new HtmlElementEventHandler(Body_MouseEnter);
            webBrowser.Document.Body.MouseEnter += new HtmlElementEventHandler(Body_MouseEnter);
            webBrowser.Document.Body.MouseLeave -= new HtmlElementEventHandler(Body_MouseLeave);
            webBrowser.Document.Body.MouseLeave += new HtmlElementEventHandler(Body_MouseLeave);
            webBrowser.Document.Body.KeyDown -= new HtmlElementEventHandler(Body_KeyDown);
            webBrowser.Document.Body.KeyDown += new HtmlElementEventHandler(Body_KeyDown);
        }

        private void Body_KeyDown(object sender, HtmlElementEventArgs e)
        {
            if (keyMovementDown != null)
            {
                // The raw key code from the HTML event is passed on unchanged; nothing happens
                // when no one has subscribed.
                keyMovementDown(e.KeyPressedCode);
            }
        }

        private void Body_MouseEnter(Object sender, HtmlElementEventArgs e)
        {
            // Focusing the body on hover lets the page receive key presses, which Body_KeyDown
            // then forwards.
            webBrowser.Document.Body.Focus();
        }

        private void Body_MouseLeave(Object sender, HtmlElementEventArgs e)
        {
            if (mouseMovementLeave != null)
            {
                // Lets the owner react when the pointer leaves the map, for example to take focus
                // back.
                mouseMovementLeave();
            }
        }

        public void UpdatePosition(double tow, double lat, double lng, double spd, double hdg, string fixTypeColor, int portNum)
        {
            try
            {
                if (documentLoaded)
                {
                    // The order must match the parameters of the page's AddPoint function: lat,
                    // lng, hdg, colour, port; tow and spd are not sent.
                    object[] positionInfo = new object[5]{lat,lng,hdg, fixTypeColor,portNum};
                    Action action = () =>
                    {
                        webBrowser.Document.InvokeScript("AddPoint", positionInfo);
                    };
                    // Invoke runs the call synchronously on the control's thread, so the caller
                    // waits until the script returns.
                    webBrowser.Invoke(action);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void ClearMap()
        {
            try
            {
                // Empty argument array for script functions that take no parameters; the same
                // pattern is used by ZoomIn and ZoomOut.
                object[] clearMap = new object[0] { };
                Action action = () =>
                {
                    webBrowser.Document.InvokeScript("ClearMap", clearMap);
                };
                webBrowser.Invoke(action);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void ZoomIn()
        {
            try
            {
                object[] zoomIn = new object[0] { };
                Action action = () =>
                {
                    webBrowser.Document.InvokeScript("ZoomIn", zoomIn);
                };
                webBrowser.Invoke(action);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void ZoomOut()
        {
            try
            {
                object[] zoomOut = new object[0] { };
                Action action = () =>
                {
                    webBrowser.Document.InvokeScript("ZoomOut", zoomOut);
                };
                webBrowser.Invoke(action);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Notify parent that this window is closing
            if (updateMainWindow != null)
                updateMainWindow(this.Name);

            // Sends the final bounds with false, so the subscriber can reopen the window at the
            // same place and size.
            if (UpdatePortManager != null)
                UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);

            base.OnClosed(e);
        }
    }

}
