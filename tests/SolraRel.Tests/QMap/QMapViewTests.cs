using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using QMap;
using Xunit;

namespace SolraRel.Tests.QMap
{
    public class QMapViewTests
    {
        // Shows the view on a UI thread of its own, as the main window would.
        static frmCommQMapView ShowView()
        {
            frmCommQMapView view = null;
            ManualResetEventSlim shown = new ManualResetEventSlim();
            Thread ui = new Thread(() =>
            {
                view = new frmCommQMapView();
                view.Shown += (s, e) => shown.Set();
                Application.Run(view);
            });
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(20000));
            return view;
        }

        // The form loads html\QMap.html from the parent of the program's folder; the build must
        // put it there, with the script functions the form invokes by name.
        [Fact]
        public void ThePageIsBesideTheProgramWithTheFunctionsTheFormCalls()
        {
            string page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "html", "QMap.html");

            string html = File.ReadAllText(page);

            Assert.Contains("function AddPoint(lat, lng, hdg, color, port)", html);
            Assert.Contains("function ClearMap()", html);
            Assert.Contains("function ZoomIn()", html);
            Assert.Contains("function ZoomOut()", html);
        }

        // Mono's WebBrowser has no engine, so the page never completes loading: this is as far as
        // UpdatePosition goes here. Called the way CommunicationManager calls it (BeginInvoke on
        // the view), a position that arrives before the page has loaded is dropped quietly; had
        // it reached the missing document, the form would stop on an error box and never return.
        [Fact]
        public void PositionsArrivingBeforeThePageHasLoadedAreDropped()
        {
            frmCommQMapView view = ShowView();

            IAsyncResult update = view.BeginInvoke((EventHandler)((a, b) => view.UpdatePosition(345600, 37.39, -121.97, 1.5, 90, "Gold", 3)));
            bool returned = update.AsyncWaitHandle.WaitOne(20000);
            bool loaded = view.documentLoaded;
            view.BeginInvoke((MethodInvoker)view.Close);

            Assert.True(returned);
            Assert.False(loaded);
        }

        [Fact]
        public void ClosingTheViewTellsTheMainWindowAndThePortManager()
        {
            frmCommQMapView view = ShowView();
            string closed = null;
            bool? open = null;
            view.updateMainWindow += name => closed = name;
            view.UpdatePortManager += (name, left, top, width, height, state) => open = state;

            view.Invoke((MethodInvoker)view.Close);

            Assert.Equal("frmCommQMapView", closed);
            Assert.False(open);
        }
    }
}
