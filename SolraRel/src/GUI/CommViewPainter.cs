using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using SolraRel.Communication;
using SolraRel.MessageHandling;

namespace SolraRel.GUI
{
    /// <summary>
    /// Draws what a CommunicationManager holds for the receiver views (frmCommSignalView,
    /// frmCommRadarMap, frmCommFieldTestView): the satellites of its channels as C/N0 bars or on a
    /// sky plot, and its last position. SS5 receivers fill the all-constellation tables of
    /// message 67 (dataGui_ALL), the others those of message 4 and NMEA GSV (dataGui).
    /// </summary>
    internal static class CommViewPainter
    {
        /// <summary>One tracked satellite of a channel.</summary>
        internal struct SvSignal
        {
            public int Prn;
            public float Cno;
            public float Elevation;
            public float Azimuth;
            public bool InFix;
        }

        /// <summary>Highest C/N0 (dB-Hz) of the bar scale.</summary>
        internal const float MAX_CNO = 60f;

        private static readonly Color ColorInFix = Color.Green;
        private static readonly Color ColorTracked = Color.RoyalBlue;
        private static readonly Color ColorNoSignal = Color.Gray;

        /// <summary>
        /// The satellites of the channels that hold one (PRN not 0), in channel order.
        /// </summary>
        internal static List<SvSignal> Channels(CommunicationManager comm)
        {
            List<SvSignal> list = new List<SvSignal>();
            if (comm == null)
                return list;
            if (comm.IsSS5Rx())
            {
                DataForGUI data = comm.dataGui_ALL;
                lock (comm.LockSignalDataUpdate_ALL)
                {
                    DataForGUI.SignalDataAll sig = data.SignalDataForGUI_All;
                    AddChannels(list, sig.CHAN_Arr_ID_All, sig.CHAN_Arr_CNO_All, sig.CHAN_Arr_Elev_All, sig.CHAN_Arr_Azimuth_All,
                        prn => prn < data.PRN_Arr_PRNforSolution_Msg67.Length && data.PRN_Arr_PRNforSolution_Msg67[prn] != 0);
                }
            }
            else
            {
                DataForGUI data = comm.dataGui;
                lock (comm.LockSignalDataUpdate)
                {
                    DataForGUI.SignalData sig = data.SignalDataForGUI;
                    AddChannels(list, sig.CHAN_Arr_ID, sig.CHAN_Arr_CNO, sig.CHAN_Arr_Elev, sig.CHAN_Arr_Azimuth,
                        prn => prn < data.PRN_Arr_PRNforSolution.Length && data.PRN_Arr_PRNforSolution[prn] != 0);
                }
            }
            return list;
        }

        private static void AddChannels(List<SvSignal> list, byte[] ids, float[] cnos, float[] elevations, float[] azimuths, Func<int, bool> inFix)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                int prn = ids[i];
                if (prn == 0)
                    continue;
                SvSignal sv = new SvSignal();
                sv.Prn = prn;
                sv.Cno = cnos[i];
                sv.Elevation = elevations[i];
                sv.Azimuth = azimuths[i];
                sv.InFix = inFix(prn);
                list.Add(sv);
            }
        }

        private static Color SvColor(SvSignal sv)
        {
            if (sv.InFix)
                return ColorInFix;
            return sv.Cno > 0 ? ColorTracked : ColorNoSignal;
        }

        /// <summary>
        /// One bar a channel, its height the C/N0 on a 0 to MAX_CNO scale, the PRN below and the
        /// C/N0 above it; green for satellites used in the fix, blue for the others tracked.
        /// </summary>
        internal static void DrawSignalBars(Graphics g, Rectangle area, List<SvSignal> svs, Font font)
        {
            g.Clear(Color.White);
            int textHeight = (int)Math.Ceiling(font.GetHeight(g));
            Rectangle plot = new Rectangle(area.Left + 30, area.Top + textHeight + 4, area.Width - 40, area.Height - 2 * textHeight - 12);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;

            using (Pen gridPen = new Pen(Color.LightGray))
            {
                for (int cno = 0; cno <= (int)MAX_CNO; cno += 10)
                {
                    int y = plot.Bottom - (int)(plot.Height * cno / MAX_CNO);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    g.DrawString(cno.ToString(CultureInfo.InvariantCulture), font, Brushes.Black, area.Left, y - textHeight / 2);
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            if (svs.Count == 0)
            {
                g.DrawString("No satellites tracked", font, Brushes.Gray, plot.Left + 4, plot.Top + 4);
                return;
            }
            float slot = (float)plot.Width / svs.Count;
            float barWidth = Math.Max(2f, slot * 0.6f);
            for (int i = 0; i < svs.Count; i++)
            {
                SvSignal sv = svs[i];
                float cno = Math.Max(0f, Math.Min(MAX_CNO, sv.Cno));
                float height = plot.Height * cno / MAX_CNO;
                float x = plot.Left + i * slot + (slot - barWidth) / 2;
                using (Brush brush = new SolidBrush(SvColor(sv)))
                {
                    g.FillRectangle(brush, x, plot.Bottom - height, barWidth, height);
                }
                string prn = sv.Prn.ToString(CultureInfo.InvariantCulture);
                SizeF prnSize = g.MeasureString(prn, font);
                g.DrawString(prn, font, Brushes.Black, plot.Left + i * slot + (slot - prnSize.Width) / 2, plot.Bottom + 2);
                string cnoText = sv.Cno.ToString("0", CultureInfo.InvariantCulture);
                SizeF cnoSize = g.MeasureString(cnoText, font);
                g.DrawString(cnoText, font, Brushes.Black, plot.Left + i * slot + (slot - cnoSize.Width) / 2, plot.Bottom - height - textHeight - 1);
            }
        }

        /// <summary>
        /// The sky plot: the horizon and the 30 and 60 degree elevation circles, north up, each
        /// satellite with a known elevation placed at its azimuth and elevation with its PRN.
        /// </summary>
        internal static void DrawRadar(Graphics g, Rectangle area, List<SvSignal> svs, Font font)
        {
            g.Clear(Color.White);
            int textHeight = (int)Math.Ceiling(font.GetHeight(g));
            int radius = (Math.Min(area.Width, area.Height) - 2 * textHeight - 8) / 2;
            if (radius <= 0)
                return;
            Point center = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);

            using (Pen gridPen = new Pen(Color.LightGray))
            {
                for (int elev = 0; elev < 90; elev += 30)
                {
                    int r = (int)(radius * (90 - elev) / 90.0);
                    g.DrawEllipse(elev == 0 ? Pens.Black : gridPen, center.X - r, center.Y - r, 2 * r, 2 * r);
                }
                g.DrawLine(gridPen, center.X - radius, center.Y, center.X + radius, center.Y);
                g.DrawLine(gridPen, center.X, center.Y - radius, center.X, center.Y + radius);
            }
            g.DrawString("N", font, Brushes.Black, center.X - 4, center.Y - radius - textHeight - 2);
            g.DrawString("S", font, Brushes.Black, center.X - 4, center.Y + radius + 2);
            g.DrawString("E", font, Brushes.Black, center.X + radius + 2, center.Y - textHeight / 2);
            g.DrawString("W", font, Brushes.Black, center.X - radius - textHeight, center.Y - textHeight / 2);

            const int dot = 10;
            foreach (SvSignal sv in svs)
            {
                if (sv.Elevation <= 0 && sv.Azimuth == 0)
                    continue;
                PointF p = SkyPoint(center, radius, sv.Azimuth, sv.Elevation);
                using (Brush brush = new SolidBrush(SvColor(sv)))
                {
                    g.FillEllipse(brush, p.X - dot / 2, p.Y - dot / 2, dot, dot);
                }
                g.DrawString(sv.Prn.ToString(CultureInfo.InvariantCulture), font, Brushes.Black, p.X + dot / 2, p.Y - dot / 2 - 2);
            }
        }

        /// <summary>
        /// Where a satellite stands on the sky plot: the zenith at the centre, the horizon on the
        /// circle of the given radius, azimuth clockwise from north (up).
        /// </summary>
        internal static PointF SkyPoint(Point center, int radius, float azimuthDeg, float elevationDeg)
        {
            double elev = Math.Max(0.0, Math.Min(90.0, elevationDeg));
            double r = radius * (90.0 - elev) / 90.0;
            double az = azimuthDeg * Math.PI / 180.0;
            return new PointF((float)(center.X + r * Math.Sin(az)), (float)(center.Y - r * Math.Cos(az)));
        }

        /// <summary>
        /// The last position of the receiver as text lines, or null before the first one.
        /// </summary>
        internal static string LocationText(CommunicationManager comm)
        {
            if (comm == null)
                return null;
            PositionInfo track = comm.IsSS5Rx() ? comm.dataGui_ALL.Positions_Msg67 : comm.dataGui.Positions;
            PositionInfo.PositionStruct pos;
            lock (track.PositionList.SyncRoot)
            {
                if (track.PositionList.Count == 0)
                    return null;
                pos = (PositionInfo.PositionStruct)track.PositionList[track.PositionList.Count - 1];
            }
            StringBuilder text = new StringBuilder();
            text.AppendFormat(CultureInfo.InvariantCulture, "Latitude:  {0:F6}\r\n", pos.Latitude);
            text.AppendFormat(CultureInfo.InvariantCulture, "Longitude: {0:F6}\r\n", pos.Longitude);
            text.AppendFormat(CultureInfo.InvariantCulture, "Altitude:  {0:F1} m\r\n", pos.Altitude);
            // 41 gives TOW in milliseconds; 67,1 and the NMEA positions give it in seconds.
            text.AppendFormat(CultureInfo.InvariantCulture, "Week/TOW:  {0} / {1:F3}\r\n", pos.ExtWeek, comm.IsSS5Rx() || comm.MessageProtocol == "NMEA" ? pos.TOW : pos.TOW / 1000);
            text.AppendFormat(CultureInfo.InvariantCulture, "Speed:     {0:F1}  Heading: {1:F1}\r\n", pos.Speed, pos.Heading);
            text.AppendFormat(CultureInfo.InvariantCulture, "HDOP:      {0:F1}\r\n", pos.HDOP);
            text.AppendFormat(CultureInfo.InvariantCulture, "Nav mode:  {0}\r\n", pos.NavModeString);
            text.AppendFormat(CultureInfo.InvariantCulture, "Positions: {0}", track.PositionList.Count);
            return text.ToString();
        }
    }
}
