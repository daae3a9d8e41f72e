using System.Drawing;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Signal View"): the C/N0 of each channel of its receiver as a
    /// bar. Its panel is the CommunicationManager's DisplayPanelSignal, which the manager
    /// repaints whenever new signal data has been decoded.
    /// </summary>
    public class frmCommSignalView : frmCommPanelView
    {
        public frmCommSignalView()
            : base("frmCommSignalView", "Signal View", "panelSignal", new Size(480, 260))
        {
        }

        protected override MyPanel CommPanel
        {
            get { return comm.DisplayPanelSignal; }
            set { comm.DisplayPanelSignal = value; }
        }

        protected override void Draw(Graphics g, Rectangle bounds)
        {
            CommViewPainter.DrawSignalBars(g, bounds, CommViewPainter.Channels(comm), Font);
        }
    }
}
