/*
 * Shows a port manager's sensor DR state list in a small window, with two labels and an LED
 * picture. Setting CommWindow hooks the form to the manager and puts the device name in the title.
 * Painting reads the manager's list again each time, so what shows follows the latest list.
 * Closing unhooks the form only if the manager still points at it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    /// <summary>
    /// The sensor DR (SDR3) state of a port's drive test: calibration status, whether sensor DR
    /// is enabled, and the state light, from the manager's DriveTestSDRRunningLst. The manager
    /// repaints it (DisplayFormDriveTestSDR3States) whenever a new DR state arrives.
    /// </summary>
    public class frmCommDriveTestSDR3 : Form
    {
        private SolraRel.Communication.CommunicationManager comm;
        private readonly Label labelCalibration = new Label();
        private readonly Label labelEnabled = new Label();
        private readonly PictureBox pBLED = new PictureBox();

        public frmCommDriveTestSDR3()
        {
            Text = "Sensor DR state";
            ClientSize = new Size(320, 90);
            labelCalibration.SetBounds(12, 12, 240, 20);
            labelEnabled.SetBounds(12, 44, 240, 20);
            pBLED.SetBounds(264, 20, 40, 40);
            pBLED.SizeMode = PictureBoxSizeMode.StretchImage;
            Controls.Add(labelCalibration);
            Controls.Add(labelEnabled);
            Controls.Add(pBLED);
            // The labels and LED change only inside this handler, so new values appear only when
            // the form is repainted.
            Paint += new PaintEventHandler(frmCommDriveTestSDR3_Paint);
        }

        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                // The manager keeps one form, so setting a second form on the same manager makes
                // the first stop receiving repaints. value must not be null, because it is used
                // right away.
                comm.DisplayFormDriveTestSDR3States = this;
                Text = comm.sourceDeviceName + ": Sensor DR state";
            }
        }

        private void frmCommDriveTestSDR3_Paint(object sender, PaintEventArgs e)
        {
            // Before CommWindow is set, or while the list is null, painting leaves the controls as
            // they are.
            List<string> states = comm != null ? comm.DriveTestSDRRunningLst : null;
            if (states == null)
                return;
            // Each entry is applied only if the list reaches it. A two-entry list updates both
            // labels and keeps the previous LED image.
            if (states.Count > 0)
                labelCalibration.Text = states[0];
            if (states.Count > 1)
                labelEnabled.Text = "Sensor DR " + states[1];
            if (states.Count > 2)
            {
                // Names match exactly. "Yellow" shows the gold image, and any other text, such as
                // "Red" or "blue", shows white.
                switch (states[2])
                {
                    case "Blue":
                        pBLED.Image = SolraRel.Properties.Resources.BlueLED;
                        break;
                    case "Green":
                        pBLED.Image = SolraRel.Properties.Resources.GreenLED;
                        break;
                    case "Yellow":
                        pBLED.Image = SolraRel.Properties.Resources.GoldLED;
                        break;
                    default:
                        pBLED.Image = SolraRel.Properties.Resources.WhiteLED;
                        break;
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // If a newer form has since hooked the same manager, that newer hook is left in place.
            if (comm != null && comm.DisplayFormDriveTestSDR3States == this)
                comm.DisplayFormDriveTestSDR3States = null;
            base.OnClosed(e);
        }
    }
}
