using System.Drawing;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Radar View"): the satellites of the channels of its receiver
    /// on a sky plot (azimuth and elevation), green where used in the fix. Its panel is the
    /// CommunicationManager's DisplayPanelSVs, which the manager repaints whenever new satellite
    /// data has been decoded.
    /// </summary>
    public class frmCommRadarMap : frmCommPanelView
    {
        public frmCommRadarMap()
            : base("frmCommRadarMap", "Radar View", "panelSVs", new Size(360, 360))
        {
        }

        protected override MyPanel CommPanel
        {
            get { return comm.DisplayPanelSVs; }
            set { comm.DisplayPanelSVs = value; }
        }

        protected override void Draw(Graphics g, Rectangle bounds)
        {
            CommViewPainter.DrawRadar(g, bounds, CommViewPainter.Channels(comm), Font);
        }
    }
}
