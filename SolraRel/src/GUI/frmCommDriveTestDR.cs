/*
 * A Windows Forms MDI child window that shows dead-reckoning and GPS readings. The readings come
 * as string lists held by a CommunicationManager. Setting CommWindow links the manager back to
 * this form and sets the caption. Each Paint copies list entries into value labels by fixed index
 * and picks an LED image from a colour name. Window placement is kept in the public Win* fields,
 * applied on Load, reported through UpdatePortManager when the window moves or finishes resizing,
 * and reported one last time on close, when the form also detaches from the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    public class frmCommDriveTestDR : Form
    {
        /// <summary>
        /// Stays null until CommWindow is assigned; Paint and OnClosed check for null, so the form
        /// can be shown and closed without a manager.
        /// </summary>
        SolraRel.Communication.CommunicationManager comm;
        /// <summary>
        /// WinTop, WinLeft, WinWidth and WinHeight are meant to be set by the creator before Load
        /// to restore placement, and they are refreshed by LocationChanged and ResizeEnd; a width
        /// or height of 0 keeps the designer size.
        /// </summary>
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;

        private IContainer components;
        private Label labelHeading;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labelHeadingValue;
        private Label labelHeadingRateValue;
        private Label labelDRSpeedValue;
        private Label labelOdoSFValue;
        private Label labelCarNwValue;
        private Label labelSensorTypeValue;
        private Label labelAvgOdoSpeedValue;
        private Label labelPRNLValue;
        private Label labelDataRateValue;
        private Label labelDataSetValue;
        private Label label10;
        private Label labelDRCalibration;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label labelDRCalPercentVal;
        private Label label12;
        private PictureBox pBLED;
        private Label labelHdgRateSF;
        private Label labelHdgRateBias;
        private Label labelAvgUnHdgRate;
        private Label label17;
        private Label label16;
        private Label label15;
        private GroupBox groupBox4;
        private Label labelGPSHdgRate;
        private Label labelGPSHdg;
        private Label labelGPSSpeed;
        private Label label14;
        private Label label11;
        private Label label13;

        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get
            {
                return comm;
            }

            set
            {
                // The value must not be null, because it is dereferenced on the next line.
                this.comm = value;
                // Registers this form with the manager; OnClosed sets it back to null so the
                // manager no longer holds a closed form.
                this.comm.DisplayFormDriveTestStates = this;

                // In FTDI input mode the caption is fixed; in any other mode it is prefixed with
                // the manager's source device name.
                if (CommonClassLibrary.CommonClass.InputDeviceModes.FTDI == this.comm.InputDeviceMode)
                {
                    this.Text = "QDR sensor data view";
                }
                else
                {
                    this.Text = this.comm.sourceDeviceName + ": DR sensor data view";
                }
            }
        }

        public frmCommDriveTestDR()
        {
            InitializeComponent();
            MdiParent = SolraRel.General.clsGlobal.g_objfrmMDIMain;
        }

        private void frmCommDriveTestDR_Paint(object sender, PaintEventArgs e)
        {
            // Any exception here is swallowed, so a failure in one block skips the blocks after it
            // for this paint only.
            try
            {
                // Each list is checked on its own, so a missing or empty list leaves its labels
                // showing their previous text; indices 2 and 5 of this list are not shown.
                if (this.comm != null && this.comm.DriveTestDRStateLst != null && this.comm.DriveTestDRStateLst.Count != 0)
                {
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 0, this.labelHeadingValue);
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 1, this.labelHeadingRateValue);
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 3, this.labelPRNLValue);
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 4, this.labelOdoSFValue);
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 6, this.labelHdgRateBias);
                    CheckAndAdd(this.comm.DriveTestDRStateLst, 7, this.labelHdgRateSF);
                }

                if (this.comm != null && this.comm.DriveTestDRSensorLst != null && this.comm.DriveTestDRSensorLst.Count != 0)
                {
                    CheckAndAdd(this.comm.DriveTestDRSensorLst, 0, this.labelDataSetValue);
                    CheckAndAdd(this.comm.DriveTestDRSensorLst, 1, this.labelSensorTypeValue);
                    CheckAndAdd(this.comm.DriveTestDRSensorLst, 2, this.labelAvgOdoSpeedValue);
                    CheckAndAdd(this.comm.DriveTestDRSensorLst, 3, this.labelAvgUnHdgRate);
                }

                if (this.comm != null && this.comm.DriveTestSDRRunningLst != null && this.comm.DriveTestSDRRunningLst.Count != 0)
                {
                    CheckAndAdd(this.comm.DriveTestSDRRunningLst, 0, this.labelDRCalibration);
                    CheckAndAdd(this.comm.DriveTestSDRRunningLst, 1, this.labelCarNwValue);
                    // The third entry of the running list is a colour name that drives the LED
                    // picture rather than a label.
                    GlowLED(this.comm.DriveTestSDRRunningLst, 2);
                }

                if (this.comm != null && this.comm.DriveTestData_48_3Lst != null && this.comm.DriveTestData_48_3Lst.Count != 0)
                {
                    CheckAndAdd(this.comm.DriveTestData_48_3Lst, 0, this.labelDRCalPercentVal);
                    CheckAndAdd(this.comm.DriveTestData_48_3Lst, 1, this.labelGPSSpeed);
                    CheckAndAdd(this.comm.DriveTestData_48_3Lst, 2, this.labelDRSpeedValue);
                    CheckAndAdd(this.comm.DriveTestData_48_3Lst, 3, this.labelGPSHdg);
                    CheckAndAdd(this.comm.DriveTestData_48_3Lst, 4, this.labelGPSHdgRate);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies one entry into a label only when the index exists and the entry is non-null. For
        /// example, with a 3-item list and position 3, the label keeps its old text.
        /// </summary>
        private void CheckAndAdd(List<string> DRList, int position, Label DRLabel)
        {
            if (DRList.Count > position && DRList[position] != null)
            {
                DRLabel.Text = DRList[position];
            }
        }

        private void GlowLED(List<string> DRList, int position)
        {
            if (DRList.Count > position && DRList[position] != null)
            {
                // Matching is exact and case-sensitive: "Yellow" shows the gold image, and any
                // other unknown name falls back to white. A null or out-of-range entry leaves the
                // current image unchanged.
                switch (DRList[position])
                {
                    case "White":
                        this.pBLED.Image = SolraRel.Properties.Resources.WhiteLED;
                        break;
                    case "Blue":
                        this.pBLED.Image = SolraRel.Properties.Resources.BlueLED;
                        break;
                    case "Green":
                        this.pBLED.Image = SolraRel.Properties.Resources.GreenLED;
                        break;
                    case "Yellow":
                        this.pBLED.Image = SolraRel.Properties.Resources.GoldLED;
                        break;
                    default:
                        this.pBLED.Image = SolraRel.Properties.Resources.WhiteLED;
                        break;
                }
            }
        }

        /// <summary>
        /// The notifications go out only when a manager was attached, and they run before the
        /// manager link is cleared. The false state argument marks a close, while move and resize
        /// reports pass true.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (this.comm != null)
            {
                if (this.updateMainWindow != null)
                {
                    this.updateMainWindow(this.Name);
                }

                if (this.UpdatePortManager != null)
                {
                    this.UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);
                }
                this.comm.DisplayFormDriveTestStates = null;
                // Dropping the handlers stops any later LocationChanged or ResizeEnd during
                // teardown from reporting again.
                this.UpdatePortManager = null;
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Raised on close with the form's Name.
        /// </summary>
        public event updateParentEventHandler updateMainWindow;
        public delegate void updateParentEventHandler(string titleString);

        /// <summary>
        /// Receives the form's Name, its bounds, and whether the window is still open.
        /// </summary>
        public event UpdateWindowEventHandler UpdatePortManager;
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);

        private void frmCommDriveTestDR_Resize(object sender, EventArgs e)
        {
            // Refresh repaints at once, so the labels are refilled from the manager's lists at the
            // new size.
            this.Refresh();
        }

        private void frmCommDriveTestDR_LocationChanged(object sender, EventArgs e)
        {
            // Only position is stored here; size is stored in ResizeEnd.
            this.WinTop = this.Top;
            this.WinLeft = this.Left;

            if (this.UpdatePortManager != null)
            {
                this.UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, true);
            }
        }

        private void frmCommDriveTestDR_ResizeEnd(object sender, EventArgs e)
        {
            this.WinWidth = this.Width;
            this.WinHeight = this.Height;

            if (this.UpdatePortManager != null)
            {
                this.UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, true);
            }
        }

        private void frmCommDriveTestDR_Load(object sender, EventArgs e)
        {
            // Position is applied even when it is 0, which places the form at the top-left of the
            // MDI client; size is applied only when it is non-zero.
            this.Top = this.WinTop;
            this.Left = this.WinLeft;

            if (this.WinWidth != 0)
            {
                this.Width = this.WinWidth;
            }

            if (this.WinHeight != 0)
            {
                this.Height = this.WinHeight;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes of captions and value labels. Value labels start empty with
        /// AutoSize on and grow when Paint sets their text. The form's event handlers are attached
        /// near the end, after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCommDriveTestDR));
            this.labelHeading = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.labelHeadingValue = new Label();
            this.labelHeadingRateValue = new Label();
            this.labelDRSpeedValue = new Label();
            this.labelOdoSFValue = new Label();
            this.labelCarNwValue = new Label();
            this.labelSensorTypeValue = new Label();
            this.labelAvgOdoSpeedValue = new Label();
            this.labelPRNLValue = new Label();
            this.labelDataRateValue = new Label();
            this.labelDataSetValue = new Label();
            this.label10 = new Label();
            this.labelDRCalibration = new Label();
            this.groupBox1 = new GroupBox();
            this.labelHdgRateSF = new Label();
            this.labelHdgRateBias = new Label();
            this.labelAvgUnHdgRate = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.pBLED = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.labelDRCalPercentVal = new Label();
            this.label12 = new Label();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.labelGPSHdgRate = new Label();
            this.labelGPSHdg = new Label();
            this.labelGPSSpeed = new Label();
            this.label14 = new Label();
            this.label11 = new Label();
            this.label13 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pBLED)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeading
            // 
            this.labelHeading.AutoSize = true;
            this.labelHeading.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelHeading.Location = new Point(6, 57);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new Size(96, 22);
            this.labelHeading.TabIndex = 0;
            this.labelHeading.Text = "DR Heading:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(269, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(131, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "DR Heading Rate:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(6, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "DR Speed:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(270, 34);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 22);
            this.label3.TabIndex = 3;
            this.label3.Text = "Odo Scale:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(269, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(119, 22);
            this.label4.TabIndex = 4;
            this.label4.Text = "Car bus signal :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(6, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(102, 22);
            this.label5.TabIndex = 5;
            this.label5.Text = "Sensor Type:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(6, 34);
            this.label6.Name = "label6";
            this.label6.Size = new Size(165, 22);
            this.label6.TabIndex = 6;
            this.label6.Text = "Avg Odo Speed (Raw):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(268, 29);
            this.label7.Name = "label7";
            this.label7.Size = new Size(87, 22);
            this.label7.TabIndex = 7;
            this.label7.Text = "P-R-N-D-L :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(268, 11);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 22);
            this.label8.TabIndex = 8;
            this.label8.Text = "Data Set:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(6, 10);
            this.label9.Name = "label9";
            this.label9.Size = new Size(81, 22);
            this.label9.TabIndex = 9;
            this.label9.Text = "Data Rate:";
            // 
            // labelHeadingValue
            // 
            this.labelHeadingValue.AutoSize = true;
            this.labelHeadingValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadingValue.ForeColor = SystemColors.HotTrack;
            this.labelHeadingValue.Location = new Point(123, 56);
            this.labelHeadingValue.Name = "labelHeadingValue";
            this.labelHeadingValue.Size = new Size(0, 22);
            this.labelHeadingValue.TabIndex = 10;
            // 
            // labelHeadingRateValue
            // 
            this.labelHeadingRateValue.AutoSize = true;
            this.labelHeadingRateValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadingRateValue.ForeColor = SystemColors.HotTrack;
            this.labelHeadingRateValue.Location = new Point(395, 58);
            this.labelHeadingRateValue.Name = "labelHeadingRateValue";
            this.labelHeadingRateValue.Size = new Size(0, 22);
            this.labelHeadingRateValue.TabIndex = 11;
            // 
            // labelDRSpeedValue
            // 
            this.labelDRSpeedValue.AutoSize = true;
            this.labelDRSpeedValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDRSpeedValue.ForeColor = SystemColors.HotTrack;
            this.labelDRSpeedValue.Location = new Point(122, 12);
            this.labelDRSpeedValue.Name = "labelDRSpeedValue";
            this.labelDRSpeedValue.Size = new Size(0, 22);
            this.labelDRSpeedValue.TabIndex = 12;
            // 
            // labelOdoSFValue
            // 
            this.labelOdoSFValue.AutoSize = true;
            this.labelOdoSFValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelOdoSFValue.ForeColor = SystemColors.HotTrack;
            this.labelOdoSFValue.Location = new Point(385, 35);
            this.labelOdoSFValue.Name = "labelOdoSFValue";
            this.labelOdoSFValue.Size = new Size(0, 22);
            this.labelOdoSFValue.TabIndex = 13;
            // 
            // labelCarNwValue
            // 
            this.labelCarNwValue.AutoSize = true;
            this.labelCarNwValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCarNwValue.ForeColor = SystemColors.HotTrack;
            this.labelCarNwValue.Location = new Point(386, 13);
            this.labelCarNwValue.Name = "labelCarNwValue";
            this.labelCarNwValue.Size = new Size(0, 22);
            this.labelCarNwValue.TabIndex = 14;
            // 
            // labelSensorTypeValue
            // 
            this.labelSensorTypeValue.AutoSize = true;
            this.labelSensorTypeValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelSensorTypeValue.ForeColor = SystemColors.HotTrack;
            this.labelSensorTypeValue.Location = new Point(122, 53);
            this.labelSensorTypeValue.Name = "labelSensorTypeValue";
            this.labelSensorTypeValue.Size = new Size(0, 22);
            this.labelSensorTypeValue.TabIndex = 16;
            // 
            // labelAvgOdoSpeedValue
            // 
            this.labelAvgOdoSpeedValue.AutoSize = true;
            this.labelAvgOdoSpeedValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelAvgOdoSpeedValue.ForeColor = SystemColors.HotTrack;
            this.labelAvgOdoSpeedValue.Location = new Point(167, 35);
            this.labelAvgOdoSpeedValue.Name = "labelAvgOdoSpeedValue";
            this.labelAvgOdoSpeedValue.Size = new Size(0, 22);
            this.labelAvgOdoSpeedValue.TabIndex = 17;
            // 
            // labelPRNLValue
            // 
            this.labelPRNLValue.AutoSize = true;
            this.labelPRNLValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelPRNLValue.ForeColor = SystemColors.HotTrack;
            this.labelPRNLValue.Location = new Point(385, 29);
            this.labelPRNLValue.Name = "labelPRNLValue";
            this.labelPRNLValue.Size = new Size(0, 22);
            this.labelPRNLValue.TabIndex = 18;
            // 
            // labelDataRateValue
            // 
            this.labelDataRateValue.AutoSize = true;
            this.labelDataRateValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataRateValue.ForeColor = SystemColors.HotTrack;
            this.labelDataRateValue.Location = new Point(122, 10);
            this.labelDataRateValue.Name = "labelDataRateValue";
            this.labelDataRateValue.Size = new Size(39, 22);
            this.labelDataRateValue.TabIndex = 19;
            this.labelDataRateValue.Text = "TBD";
            // 
            // labelDataSetValue
            // 
            this.labelDataSetValue.AutoSize = true;
            this.labelDataSetValue.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataSetValue.ForeColor = SystemColors.HotTrack;
            this.labelDataSetValue.Location = new Point(385, 10);
            this.labelDataSetValue.Name = "labelDataSetValue";
            this.labelDataSetValue.Size = new Size(0, 22);
            this.labelDataSetValue.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(6, 7);
            this.label10.Name = "label10";
            this.label10.Size = new Size(115, 22);
            this.label10.TabIndex = 21;
            this.label10.Text = "DR Calibration:";
            // 
            // labelDRCalibration
            // 
            this.labelDRCalibration.AutoSize = true;
            this.labelDRCalibration.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDRCalibration.ForeColor = SystemColors.HotTrack;
            this.labelDRCalibration.Location = new Point(122, 7);
            this.labelDRCalibration.Name = "labelDRCalibration";
            this.labelDRCalibration.Size = new Size(0, 22);
            this.labelDRCalibration.TabIndex = 22;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelHdgRateSF);
            this.groupBox1.Controls.Add(this.labelHdgRateBias);
            this.groupBox1.Controls.Add(this.labelAvgUnHdgRate);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.pBLED);
            this.groupBox1.Controls.Add(this.labelAvgOdoSpeedValue);
            this.groupBox1.Controls.Add(this.labelCarNwValue);
            this.groupBox1.Controls.Add(this.labelOdoSFValue);
            this.groupBox1.Controls.Add(this.labelDRSpeedValue);
            this.groupBox1.Controls.Add(this.labelHeadingRateValue);
            this.groupBox1.Controls.Add(this.labelHeadingValue);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelHeading);
            this.groupBox1.Location = new Point(3, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(554, 133);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DR Data";
            // 
            // labelHdgRateSF
            // 
            this.labelHdgRateSF.AutoSize = true;
            this.labelHdgRateSF.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelHdgRateSF.ForeColor = SystemColors.HotTrack;
            this.labelHdgRateSF.Location = new Point(438, 103);
            this.labelHdgRateSF.Name = "labelHdgRateSF";
            this.labelHdgRateSF.Size = new Size(0, 22);
            this.labelHdgRateSF.TabIndex = 31;
            // 
            // labelHdgRateBias
            // 
            this.labelHdgRateBias.AutoSize = true;
            this.labelHdgRateBias.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelHdgRateBias.ForeColor = SystemColors.HotTrack;
            this.labelHdgRateBias.Location = new Point(167, 103);
            this.labelHdgRateBias.Name = "labelHdgRateBias";
            this.labelHdgRateBias.Size = new Size(0, 22);
            this.labelHdgRateBias.TabIndex = 30;
            // 
            // labelAvgUnHdgRate
            // 
            this.labelAvgUnHdgRate.AutoSize = true;
            this.labelAvgUnHdgRate.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelAvgUnHdgRate.ForeColor = SystemColors.HotTrack;
            this.labelAvgUnHdgRate.Location = new Point(233, 79);
            this.labelAvgUnHdgRate.Name = "labelAvgUnHdgRate";
            this.labelAvgUnHdgRate.Size = new Size(0, 22);
            this.labelAvgUnHdgRate.TabIndex = 29;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(270, 103);
            this.label17.Name = "label17";
            this.label17.Size = new Size(172, 22);
            this.label17.TabIndex = 28;
            this.label17.Text = "DR Heading Rate Scale:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(6, 103);
            this.label16.Name = "label16";
            this.label16.Size = new Size(165, 22);
            this.label16.TabIndex = 27;
            this.label16.Text = "DR Heading Rate Bias:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(6, 79);
            this.label15.Name = "label15";
            this.label15.Size = new Size(228, 22);
            this.label15.TabIndex = 26;
            this.label15.Text = "Avg Uncorrected Heading Rate:";
            // 
            // pBLED
            // 
            this.pBLED.Image = SolraRel.Properties.Resources.WhiteLED;
            this.pBLED.Location = new Point(481, 9);
            this.pBLED.Name = "pBLED";
            this.pBLED.Size = new Size(63, 48);
            this.pBLED.TabIndex = 25;
            this.pBLED.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelDRCalPercentVal);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.labelDRCalibration);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.labelPRNLValue);
            this.groupBox2.Controls.Add(this.labelSensorTypeValue);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new Point(3, -5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(554, 94);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            // 
            // labelDRCalPercentVal
            // 
            this.labelDRCalPercentVal.AutoSize = true;
            this.labelDRCalPercentVal.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDRCalPercentVal.ForeColor = SystemColors.HotTrack;
            this.labelDRCalPercentVal.Location = new Point(122, 29);
            this.labelDRCalPercentVal.Name = "labelDRCalPercentVal";
            this.labelDRCalPercentVal.Size = new Size(0, 22);
            this.labelDRCalPercentVal.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(6, 29);
            this.label12.Name = "label12";
            this.label12.Size = new Size(117, 22);
            this.label12.TabIndex = 23;
            this.label12.Text = "Calibration (%):";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelDataSetValue);
            this.groupBox3.Controls.Add(this.labelDataRateValue);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new Point(3, 297);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(554, 39);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelGPSHdgRate);
            this.groupBox4.Controls.Add(this.labelGPSHdg);
            this.groupBox4.Controls.Add(this.labelGPSSpeed);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new Point(3, 226);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(553, 72);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "GPS Data";
            // 
            // labelGPSHdgRate
            // 
            this.labelGPSHdgRate.AutoSize = true;
            this.labelGPSHdgRate.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelGPSHdgRate.ForeColor = SystemColors.HotTrack;
            this.labelGPSHdgRate.Location = new Point(395, 41);
            this.labelGPSHdgRate.Name = "labelGPSHdgRate";
            this.labelGPSHdgRate.Size = new Size(0, 22);
            this.labelGPSHdgRate.TabIndex = 28;
            // 
            // labelGPSHdg
            // 
            this.labelGPSHdg.AutoSize = true;
            this.labelGPSHdg.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelGPSHdg.ForeColor = SystemColors.HotTrack;
            this.labelGPSHdg.Location = new Point(123, 41);
            this.labelGPSHdg.Name = "labelGPSHdg";
            this.labelGPSHdg.Size = new Size(0, 22);
            this.labelGPSHdg.TabIndex = 27;
            // 
            // labelGPSSpeed
            // 
            this.labelGPSSpeed.AutoSize = true;
            this.labelGPSSpeed.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold);
            this.labelGPSSpeed.ForeColor = SystemColors.HotTrack;
            this.labelGPSSpeed.Location = new Point(122, 16);
            this.labelGPSSpeed.Name = "labelGPSSpeed";
            this.labelGPSSpeed.Size = new Size(0, 22);
            this.labelGPSSpeed.TabIndex = 26;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(6, 16);
            this.label14.Name = "label14";
            this.label14.Size = new Size(91, 22);
            this.label14.TabIndex = 4;
            this.label14.Text = "GPS Speed:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(264, 41);
            this.label11.Name = "label11";
            this.label11.Size = new Size(140, 22);
            this.label11.TabIndex = 3;
            this.label11.Text = "GPS Heading Rate:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Arial Narrow", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(6, 41);
            this.label13.Name = "label13";
            this.label13.Size = new Size(105, 22);
            this.label13.TabIndex = 2;
            this.label13.Text = "GPS Heading:";
            // 
            // frmCommDriveTestDR
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 339);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommDriveTestDR";
            this.Text = "CAR Drive Test DR";
            this.Load += new EventHandler(this.frmCommDriveTestDR_Load);
            this.ResizeEnd += new EventHandler(this.frmCommDriveTestDR_ResizeEnd);
            this.LocationChanged += new EventHandler(this.frmCommDriveTestDR_LocationChanged);
            this.Paint += new PaintEventHandler(this.frmCommDriveTestDR_Paint);
            this.Resize += new EventHandler(this.frmCommDriveTestDR_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.pBLED)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
