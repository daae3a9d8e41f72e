using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraRel.Communication;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The access points a receiver sent as WiFi assistance data (message 78 sub-ID 132): one row
    /// per access point of each tile. The CommunicationManager invalidates the grid
    /// (DisplayAPsAssistData) once a whole tile set has arrived.
    /// </summary>
    public class frmCommAPsAssistDataView : Form
    {
        private CommunicationManager comm;
        private DataGridView dataGridViewAPs;

        public frmCommAPsAssistDataView()
        {
            dataGridViewAPs = new DataGridView();
            dataGridViewAPs.Dock = DockStyle.Fill;
            dataGridViewAPs.AllowUserToAddRows = false;
            dataGridViewAPs.ReadOnly = true;
            dataGridViewAPs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new string[] { "Tile", "BSSID", "RelLat", "RelLon", "RelAlt", "RelPower", "Uncertainty" })
            {
                dataGridViewAPs.Columns.Add(column, column);
            }
            dataGridViewAPs.Paint += new PaintEventHandler(dataGridViewAPs_Paint);
            Controls.Add(dataGridViewAPs);
            Name = "frmCommAPsAssistDataView";
            Text = "APs Assist Data";
            Icon = SolraRel.Properties.Resources.MivoMex;
            ClientSize = new System.Drawing.Size(560, 300);
        }

        /// <summary>
        /// Setting this registers the grid as the manager's display; the value must not be null.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                Text = comm.sourceDeviceName + ": APs Assist Data";
                comm.DisplayAPsAssistData = dataGridViewAPs;
            }
        }

        /// <summary>
        /// Rebuilds all rows only when the manager has set UpdateAPsAssistDataView. The flag is
        /// cleared first, so the repaint caused by adding rows returns early instead of rebuilding
        /// again.
        /// </summary>
        private void dataGridViewAPs_Paint(object sender, PaintEventArgs e)
        {
            if (comm == null || !comm.UpdateAPsAssistDataView || comm.APTileList == null)
            {
                return;
            }
            comm.UpdateAPsAssistDataView = false;
            // Rows are built from a copy, so later changes to APTileList do not affect this loop.
            List<WiFiAPTileNSolution> tiles = new List<WiFiAPTileNSolution>(comm.APTileList);
            dataGridViewAPs.Rows.Clear();
            foreach (WiFiAPTileNSolution tile in tiles)
            {
                // A tile without AP data adds no rows.
                if (tile.APData == null)
                {
                    continue;
                }
                foreach (WiFiAPData ap in tile.APData)
                {
                    // Tile shows as SeqNo/EndSeqNo, such as 2/5. Each BSSID byte prints as two
                    // uppercase hex digits, such as 0A:1B:2C:3D:4E:5F.
                    dataGridViewAPs.Rows.Add(tile.SeqNo + "/" + tile.EndSeqNo,
                        String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", ap.BSSID1, ap.BSSID2, ap.BSSID3, ap.BSSID4, ap.BSSID5, ap.BSSID6),
                        ap.RelLat, ap.RelLon, ap.RelAlt, ap.RelPower, ap.Uncertainty);
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unregisters only if the manager still points at this grid, so a view registered
            // later stays attached.
            if (comm != null && comm.DisplayAPsAssistData == dataGridViewAPs)
            {
                comm.DisplayAPsAssistData = null;
            }
            base.OnClosed(e);
        }
    }
}
