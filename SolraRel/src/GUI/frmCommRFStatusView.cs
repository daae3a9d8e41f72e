/*
 * An MDI child form that shows a snapshot of RF status values held by a CommunicationManager.
 * Setting CommWindow hands the form's panel to the manager and sets the title. Each time that
 * panel paints, the handler reads comm.gnssRfStatus and copies its fields into labels and a
 * sub-channel list, colouring amplitude values green or red against fixed ranges. The Load handler
 * writes the same ranges as text into a Limits box. On close the form raises its two events with
 * its name and bounds, then detaches its panel from the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    
    public class frmCommRFStatusView : Form
    {
        #region local stuff
        /// <summary>
        /// Rows built during the current paint pass; cleared at the start of each pass so index i
        /// always lines up with RfStatBlock[i].
        /// </summary>
        private List<ListViewItem> listViewItems = new List<ListViewItem>();

        public delegate void updateParentEventHandler(string titleString);
        /// <summary>
        /// Backing delegate for updateMainWindow; OnClosed invokes it with the form's Name.
        /// </summary>
        private updateParentEventHandler UpdateParent;
        public event updateParentEventHandler updateMainWindow
        {
            add { UpdateParent += value; }
            remove { UpdateParent -= value; }
        }

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        /// <summary>
        /// Backing delegate for UpdatePortManager; OnClosed invokes it with the form's Name, its
        /// current bounds and false, then sets it to null.
        /// </summary>
        private UpdateWindowEventHandler UpdateWindow;
        public event UpdateWindowEventHandler UpdatePortManager
        {
            add { UpdateWindow += value; }
            remove { UpdateWindow -= value; }
        }

        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;
        /// <summary>
        /// Set only through CommWindow; the paint handler and OnClosed read it.
        /// </summary>
        private CommunicationManager comm;

        private IContainer components;
        private MyPanel panel_RFStatus;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private GroupBox groupBox_BP3;
        private Label label_BP3_Group_Delay;
        private Label label_BP3_Active_Notch_Filters;
        private Label label_BP3_Pre_Amp_IQ;
        private Label label_BP3_Gain_Step;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private GroupBox groupBox_BP2;
        private Label label_BP2_Group_Delay;
        private Label label_BP2_Active_Notch_Filters;
        private Label label_BP2_BDS_Amp_IQ;
        private Label label_BP2_Pre_Amp_IQ;
        private Label label_BP2_Gain_Step;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private GroupBox groupBox_BP1;
        private Label label_BP1_Group_Delay;
        private Label label_BP1_Active_Notch_Filters;
        private Label label_BP1_GAL_Amp_IQ;
        private Label label_BP1_GPS_Amp_IQ;
        private Label label_BP1_Pre_Amp_IQ;
        private Label label_BP1_Gain_Step;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private GroupBox groupBox_ADC_Processor;
        private Label label_Amp_IQ;
        private Label label_Mean_IQ;
        private Label label_Sample_Rate;
        private Label label10;
        private Label label9;
        private Label label8;
        private GroupBox groupBox_RF_IC;
        private Label label_PGA;
        private Label label_Fine_DC_DAC_IQ;
        private Label label_Coarse_DC_DAC_IQ;
        private Label label_RF_Mode;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label_Nav_Core_Config;
        private Label label_Nav_Core_HW_Version;
        private Label label_FCount;
        private Label label3;
        private ListView listView_RfStatBlock;
        private ColumnHeader columnHeaderBP3SubChannel;
        private ColumnHeader columnHeaderGLOFreqIndex;
        private ColumnHeader columnHeaderGLOAmpIQ;
        private Label label_RF_Id;
        private Label label26;
        private GroupBox groupBox2;
        private Label label_Range_GLO_Amp_I_Q;
        private Label label_Range_BDS_Amp_I_Q;
        private Label label_Range_GAL_Amp_I_Q;
        private Label label_Range_GPS_Amp_I_Q;
        private Label label_Range_PGA;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RFStatusView class.
        /// </summary>
        public frmCommRFStatusView()
        {
            InitializeComponent();
            // Makes the form a child of the main window held in clsGlobal.
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        #endregion
        #endregion

        #region NEW METHODS
        /// <summary>
        /// CommWindow must be set before the panel paints. Until then the paint handler's access to
        /// comm throws, the exception is caught, and the labels keep their "-----" placeholders.
        /// The setter dereferences the new value, so assigning null throws.
        /// </summary>
        public CommunicationManager CommWindow 
        { 
            get { return comm; }
            set
            {
                comm = value;
                // Hands panel_RFStatus to the manager as its RF status display panel; OnClosed
                // clears it again.
                comm.DisplayPanelRFStatus = panel_RFStatus;
                Text = comm.sourceDeviceName + ": RF Status View";
            }
        }
        #endregion

        private void frmCommRFStatusView_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows "-12 to +18". The paint handler tests PGA with strict comparisons, so a
                // gain of exactly -12 or 18 is coloured red even though this text presents it as
                // within the limits.
                label_Range_PGA.Text = String.Format("{0} to +{1}", -12, 18);
                // These text ranges repeat the numeric bounds hard-coded in the paint handler.
                // Changing a threshold means editing both places.
                label_Range_GPS_Amp_I_Q.Text = String.Format("{0} - {1}", 89, 356);
                label_Range_GAL_Amp_I_Q.Text = String.Format("{0} - {1}", 75, 582);
                label_Range_BDS_Amp_I_Q.Text = String.Format("{0} - {1}", 75, 582);
                label_Range_GLO_Amp_I_Q.Text = String.Format("{0} - {1}", 128, 512);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes every value from the current gnssRfStatus on each paint. When gnssRfStatus is
        /// null nothing changes and the previous values stay. Any exception ends the pass silently,
        /// so labels set before the failing step show new values and later ones keep old ones.
        /// </summary>
        private void panel_RFStatus_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (comm.gnssRfStatus != null)
                {
                    label_FCount.Text = comm.gnssRfStatus.RefFCount.ToString();
                    label_Nav_Core_HW_Version.Text = comm.gnssRfStatus.GnssNavHwVer;
                    label_Nav_Core_Config.Text = comm.gnssRfStatus.GnssActualConfig;

                    label_RF_Id.Text = comm.gnssRfStatus.RfIcId;
                    label_RF_Mode.Text = comm.gnssRfStatus.RfOpMode;
                    label_Coarse_DC_DAC_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.CoarseRfDcOffsetI, comm.gnssRfStatus.CoarseRfDcOffsetQ);
                    label_Fine_DC_DAC_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.FineRfDcOffsetI, comm.gnssRfStatus.FineRfDcOffsetQ);
                    label_PGA.Text = comm.gnssRfStatus.PgaGain.ToString();
                    // Strict bounds: for example, -11 and 17 are green, while -12 and 18 are red.
                    if (comm.gnssRfStatus.PgaGain > -12 && comm.gnssRfStatus.PgaGain < 18)
                    {
                        label_PGA.ForeColor = System.Drawing.Color.Green;

                    }
                    else
                    {
                        label_PGA.ForeColor = System.Drawing.Color.Red;
                    }

                    label_Sample_Rate.Text = comm.gnssRfStatus.AdcSampleRate.ToString();
                    // Each ADC mean and amplitude value is converted to single and divided by 10
                    // for display, so a raw 125 appears as 12.5 under the "(mV)" caption.
                    label_Mean_IQ.Text = String.Format("{0} / {1}",
                        ((Convert.ToSingle(comm.gnssRfStatus.AdcMeanIp1mV)) / 10),
                        ((Convert.ToSingle(comm.gnssRfStatus.AdcMeanQp1mV)) / 10));
                    label_Amp_IQ.Text = String.Format("{0} / {1}",
                        ((Convert.ToSingle(comm.gnssRfStatus.AdcAmpIp1mV)) / 10),
                        ((Convert.ToSingle(comm.gnssRfStatus.AdcAmpQp1mV)) / 10));
                    label_BP1_Gain_Step.Text = comm.gnssRfStatus.Bp1LbwGainStep.ToString();
                    label_BP1_Pre_Amp_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.Bp1LbwPreAmplI, comm.gnssRfStatus.Bp1LbwPreAmplQ);
                    label_BP1_GPS_Amp_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.Bp1LbwAmplI, comm.gnssRfStatus.Bp1LbwAmplQ);
                    if (comm.gnssRfStatus.Bp1LbwAmplI >= 89u && comm.gnssRfStatus.Bp1LbwAmplI <= 356u
                        && comm.gnssRfStatus.Bp1LbwAmplQ >= 89u && comm.gnssRfStatus.Bp1LbwAmplQ <= 356u)
                    {
                        label_BP1_GPS_Amp_IQ.ForeColor = System.Drawing.Color.Green;

                    }
                    else
                    {
                        label_BP1_GPS_Amp_IQ.ForeColor = System.Drawing.Color.Red;
                    }
                    label_BP1_GAL_Amp_IQ.Text = String.Format("{0} / {1}", (comm.gnssRfStatus.Bp1GalAmplI), comm.gnssRfStatus.Bp1GalAmplQ);
                    // Same rule with the inclusive range 75 to 582.
                    if ((comm.gnssRfStatus.Bp1GalAmplI >= 75u) && (comm.gnssRfStatus.Bp1GalAmplI <= 582u)
                        && (comm.gnssRfStatus.Bp1GalAmplQ >= 75u) && (comm.gnssRfStatus.Bp1GalAmplQ <= 582u))
                    {
                        label_BP1_GAL_Amp_IQ.ForeColor = System.Drawing.Color.Green;

                    }
                    else
                    {
                        label_BP1_GAL_Amp_IQ.ForeColor = System.Drawing.Color.Red;
                    }
                    label_BP1_Active_Notch_Filters.Text = comm.gnssRfStatus.Bp1LbwNumActNotch.ToString();
                    label_BP1_Group_Delay.Text = comm.gnssRfStatus.Bp1LbwGrpDelay.ToString();

                    label_BP2_Gain_Step.Text = comm.gnssRfStatus.Bp2BeiGainStep.ToString();
                    label_BP2_Pre_Amp_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.Bp2BeiPreAmplI, comm.gnssRfStatus.Bp2BeiPreAmplQ);
                    label_BP2_BDS_Amp_IQ.Text = String.Format("{0} / {1}", (comm.gnssRfStatus.Bp2BeiAmplI), comm.gnssRfStatus.Bp2BeiAmplQ);
                    // BDS uses the same 75 to 582 inclusive range as GAL.
                    if ((comm.gnssRfStatus.Bp2BeiAmplI >= 75u) && (comm.gnssRfStatus.Bp2BeiAmplI <= 582u)
                        && (comm.gnssRfStatus.Bp2BeiAmplQ >= 75u) && (comm.gnssRfStatus.Bp2BeiAmplQ <= 582u))
                    {
                        label_BP2_BDS_Amp_IQ.ForeColor = System.Drawing.Color.Green;

                    }
                    else
                    {
                        label_BP2_BDS_Amp_IQ.ForeColor = System.Drawing.Color.Red;
                    }
                    label_BP2_Active_Notch_Filters.Text = comm.gnssRfStatus.Bp2BeiNumActNotch.ToString();
                    label_BP2_Group_Delay.Text = comm.gnssRfStatus.Bp2BeiGrpDelay.ToString();

                    // BP3 has no colour check here. Its per-sub-channel amplitudes are checked in
                    // the list below.
                    label_BP3_Gain_Step.Text = comm.gnssRfStatus.Bp3GloGainStep.ToString();
                    label_BP3_Pre_Amp_IQ.Text = String.Format("{0} / {1}", comm.gnssRfStatus.Bp3GloPreAmplI, comm.gnssRfStatus.Bp3GloPreAmplQ);
                    label_BP3_Active_Notch_Filters.Text = comm.gnssRfStatus.Bp3GloNumActNotch.ToString();
                    label_BP3_Group_Delay.Text = comm.gnssRfStatus.Bp3GloGrpDelay.ToString();

                    // The list view is cleared only when the new block has entries, so an empty
                    // RfStatBlock leaves the previous rows on screen.
                    listViewItems.Clear();
                    if (comm.gnssRfStatus.RfStatBlock.Length > 0)
                    {
                        listView_RfStatBlock.Items.Clear();
                        for (int i = 0; i < comm.gnssRfStatus.RfStatBlock.Length; i++)
                        {
                            // The item is added first, then filled through listViewItems[i]. This
                            // works only because the list was cleared above.
                            listViewItems.Add(new ListViewItem(""));
                            // Sub-channels are numbered from 1, so index 0 shows "BP3 SubChannel
                            // 1".
                            listViewItems[i].Text = String.Format("BP3 SubChannel {0}", (i + 1));
                            listViewItems[i].SubItems.Add(comm.gnssRfStatus.RfStatBlock[i].u_Bp3FreqIndex.ToString());
                            listViewItems[i].SubItems.Add(String.Format("{0} / {1}", comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplI, comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplQ));
                            // Without this, the row's own style overrides the sub-item ForeColor
                            // and the green or red colour would not show.
                            listViewItems[i].UseItemStyleForSubItems = false;
                            if (comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplI >= 128u && comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplI <= 512u
                                && comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplQ >= 128u && comm.gnssRfStatus.RfStatBlock[i].q_Bp3AmplQ <= 512u)
                            {
                                // Sub-item 0 is the row text and 1 is the frequency index, so 2 is
                                // the amplitude column.
                                listViewItems[i].SubItems[2].ForeColor = System.Drawing.Color.Green;

                            }
                            else
                            {
                                listViewItems[i].SubItems[2].ForeColor = System.Drawing.Color.Red;
                            }
                            listView_RfStatBlock.Items.Add(listViewItems[i]);
                        }
                    }

                        
                }
            }
            catch (Exception)
            {
            }
        }

        #region Protected Methods

        /// <summary>
        /// Raises the Closed event.
        /// </summary>
        /// <param name="e">Event argument</param>
        protected override void OnClosed(EventArgs e)
        {
            // Close notifications fire only if CommWindow was set. A form closed before that
            // raises neither event.
            if (comm != null)
            {
                if (UpdateParent != null)
                {
                    UpdateParent(Name);
                }

                if (UpdateWindow != null)
                {
                    UpdateWindow(Name, Left, Top, Width, Height, false);
                }
                // Drops every UpdatePortManager subscriber so none keeps a reference to the closed
                // form.
                UpdateWindow = null;

                if (comm != null)
                {
                    // Detaches this form's panel from the manager.
                    comm.DisplayPanelRFStatus = null;
                }
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base Dispose call below still runs whether or not components exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the fixed layout. It wires the panel's Paint event to the refresh handler and the
        /// form's Load event to the limits setup, and docks the panel to fill the client area.
        /// Value labels start as "-----".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommRFStatusView));
            this.panel_RFStatus = new SolraRel.Utilities.MyPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_Range_GLO_Amp_I_Q = new System.Windows.Forms.Label();
            this.label_Range_BDS_Amp_I_Q = new System.Windows.Forms.Label();
            this.label_Range_GAL_Amp_I_Q = new System.Windows.Forms.Label();
            this.label_Range_GPS_Amp_I_Q = new System.Windows.Forms.Label();
            this.label_Range_PGA = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.listView_RfStatBlock = new System.Windows.Forms.ListView();
            this.columnHeaderBP3SubChannel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGLOFreqIndex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGLOAmpIQ = new System.Windows.Forms.ColumnHeader();
            this.groupBox_BP3 = new System.Windows.Forms.GroupBox();
            this.label_BP3_Group_Delay = new System.Windows.Forms.Label();
            this.label_BP3_Active_Notch_Filters = new System.Windows.Forms.Label();
            this.label_BP3_Pre_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP3_Gain_Step = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox_BP2 = new System.Windows.Forms.GroupBox();
            this.label_BP2_Group_Delay = new System.Windows.Forms.Label();
            this.label_BP2_Active_Notch_Filters = new System.Windows.Forms.Label();
            this.label_BP2_BDS_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP2_Pre_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP2_Gain_Step = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox_BP1 = new System.Windows.Forms.GroupBox();
            this.label_BP1_Group_Delay = new System.Windows.Forms.Label();
            this.label_BP1_Active_Notch_Filters = new System.Windows.Forms.Label();
            this.label_BP1_GAL_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP1_GPS_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP1_Pre_Amp_IQ = new System.Windows.Forms.Label();
            this.label_BP1_Gain_Step = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox_ADC_Processor = new System.Windows.Forms.GroupBox();
            this.label_Amp_IQ = new System.Windows.Forms.Label();
            this.label_Mean_IQ = new System.Windows.Forms.Label();
            this.label_Sample_Rate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox_RF_IC = new System.Windows.Forms.GroupBox();
            this.label_RF_Id = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_PGA = new System.Windows.Forms.Label();
            this.label_Fine_DC_DAC_IQ = new System.Windows.Forms.Label();
            this.label_Coarse_DC_DAC_IQ = new System.Windows.Forms.Label();
            this.label_RF_Mode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Nav_Core_Config = new System.Windows.Forms.Label();
            this.label_Nav_Core_HW_Version = new System.Windows.Forms.Label();
            this.label_FCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_RFStatus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_BP3.SuspendLayout();
            this.groupBox_BP2.SuspendLayout();
            this.groupBox_BP1.SuspendLayout();
            this.groupBox_ADC_Processor.SuspendLayout();
            this.groupBox_RF_IC.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_RFStatus
            // 
            this.panel_RFStatus.Controls.Add(this.groupBox2);
            this.panel_RFStatus.Controls.Add(this.listView_RfStatBlock);
            this.panel_RFStatus.Controls.Add(this.groupBox_BP3);
            this.panel_RFStatus.Controls.Add(this.groupBox_BP2);
            this.panel_RFStatus.Controls.Add(this.groupBox_BP1);
            this.panel_RFStatus.Controls.Add(this.groupBox_ADC_Processor);
            this.panel_RFStatus.Controls.Add(this.groupBox_RF_IC);
            this.panel_RFStatus.Controls.Add(this.groupBox1);
            this.panel_RFStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RFStatus.Location = new System.Drawing.Point(0, 0);
            this.panel_RFStatus.Name = "panel_RFStatus";
            this.panel_RFStatus.Size = new System.Drawing.Size(584, 462);
            this.panel_RFStatus.TabIndex = 0;
            this.panel_RFStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_RFStatus_Paint);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_Range_GLO_Amp_I_Q);
            this.groupBox2.Controls.Add(this.label_Range_BDS_Amp_I_Q);
            this.groupBox2.Controls.Add(this.label_Range_GAL_Amp_I_Q);
            this.groupBox2.Controls.Add(this.label_Range_GPS_Amp_I_Q);
            this.groupBox2.Controls.Add(this.label_Range_PGA);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Location = new System.Drawing.Point(290, 330);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 120);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Limits";
            // 
            // label_Range_GLO_Amp_I_Q
            // 
            this.label_Range_GLO_Amp_I_Q.AutoSize = true;
            this.label_Range_GLO_Amp_I_Q.ForeColor = System.Drawing.Color.Blue;
            this.label_Range_GLO_Amp_I_Q.Location = new System.Drawing.Point(125, 95);
            this.label_Range_GLO_Amp_I_Q.Name = "label_Range_GLO_Amp_I_Q";
            this.label_Range_GLO_Amp_I_Q.Size = new System.Drawing.Size(22, 13);
            this.label_Range_GLO_Amp_I_Q.TabIndex = 9;
            this.label_Range_GLO_Amp_I_Q.Text = "-----";
            // 
            // label_Range_BDS_Amp_I_Q
            // 
            this.label_Range_BDS_Amp_I_Q.AutoSize = true;
            this.label_Range_BDS_Amp_I_Q.ForeColor = System.Drawing.Color.Blue;
            this.label_Range_BDS_Amp_I_Q.Location = new System.Drawing.Point(125, 75);
            this.label_Range_BDS_Amp_I_Q.Name = "label_Range_BDS_Amp_I_Q";
            this.label_Range_BDS_Amp_I_Q.Size = new System.Drawing.Size(22, 13);
            this.label_Range_BDS_Amp_I_Q.TabIndex = 8;
            this.label_Range_BDS_Amp_I_Q.Text = "-----";
            // 
            // label_Range_GAL_Amp_I_Q
            // 
            this.label_Range_GAL_Amp_I_Q.AutoSize = true;
            this.label_Range_GAL_Amp_I_Q.ForeColor = System.Drawing.Color.Blue;
            this.label_Range_GAL_Amp_I_Q.Location = new System.Drawing.Point(125, 55);
            this.label_Range_GAL_Amp_I_Q.Name = "label_Range_GAL_Amp_I_Q";
            this.label_Range_GAL_Amp_I_Q.Size = new System.Drawing.Size(22, 13);
            this.label_Range_GAL_Amp_I_Q.TabIndex = 7;
            this.label_Range_GAL_Amp_I_Q.Text = "-----";
            // 
            // label_Range_GPS_Amp_I_Q
            // 
            this.label_Range_GPS_Amp_I_Q.AutoSize = true;
            this.label_Range_GPS_Amp_I_Q.ForeColor = System.Drawing.Color.Blue;
            this.label_Range_GPS_Amp_I_Q.Location = new System.Drawing.Point(125, 35);
            this.label_Range_GPS_Amp_I_Q.Name = "label_Range_GPS_Amp_I_Q";
            this.label_Range_GPS_Amp_I_Q.Size = new System.Drawing.Size(22, 13);
            this.label_Range_GPS_Amp_I_Q.TabIndex = 6;
            this.label_Range_GPS_Amp_I_Q.Text = "-----";
            // 
            // label_Range_PGA
            // 
            this.label_Range_PGA.AutoSize = true;
            this.label_Range_PGA.ForeColor = System.Drawing.Color.Blue;
            this.label_Range_PGA.Location = new System.Drawing.Point(125, 15);
            this.label_Range_PGA.Name = "label_Range_PGA";
            this.label_Range_PGA.Size = new System.Drawing.Size(22, 13);
            this.label_Range_PGA.TabIndex = 5;
            this.label_Range_PGA.Text = "-----";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(5, 95);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 13);
            this.label31.TabIndex = 4;
            this.label31.Text = "GLO Amp I/Q:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 75);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(75, 13);
            this.label30.TabIndex = 3;
            this.label30.Text = "BDS Amp I/Q:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(5, 55);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(74, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "GAL Amp I/Q:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 35);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(75, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "GPS Amp I/Q:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 15);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(54, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "PGA (dB):";
            // 
            // listView_RfStatBlock
            // 
            this.listView_RfStatBlock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_RfStatBlock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBP3SubChannel,
            this.columnHeaderGLOFreqIndex,
            this.columnHeaderGLOAmpIQ});
            this.listView_RfStatBlock.FullRowSelect = true;
            this.listView_RfStatBlock.GridLines = true;
            this.listView_RfStatBlock.Location = new System.Drawing.Point(290, 90);
            this.listView_RfStatBlock.Name = "listView_RfStatBlock";
            this.listView_RfStatBlock.Size = new System.Drawing.Size(285, 231);
            this.listView_RfStatBlock.TabIndex = 6;
            this.listView_RfStatBlock.UseCompatibleStateImageBehavior = false;
            this.listView_RfStatBlock.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderBP3SubChannel
            // 
            this.columnHeaderBP3SubChannel.Text = "BP3 SubChannel";
            this.columnHeaderBP3SubChannel.Width = 110;
            // 
            // columnHeaderGLOFreqIndex
            // 
            this.columnHeaderGLOFreqIndex.Text = "GLO Freq Index";
            this.columnHeaderGLOFreqIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderGLOFreqIndex.Width = 90;
            // 
            // columnHeaderGLOAmpIQ
            // 
            this.columnHeaderGLOAmpIQ.Text = "GLO Amp I/Q";
            this.columnHeaderGLOAmpIQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderGLOAmpIQ.Width = 80;
            // 
            // groupBox_BP3
            // 
            this.groupBox_BP3.Controls.Add(this.label_BP3_Group_Delay);
            this.groupBox_BP3.Controls.Add(this.label_BP3_Active_Notch_Filters);
            this.groupBox_BP3.Controls.Add(this.label_BP3_Pre_Amp_IQ);
            this.groupBox_BP3.Controls.Add(this.label_BP3_Gain_Step);
            this.groupBox_BP3.Controls.Add(this.label25);
            this.groupBox_BP3.Controls.Add(this.label24);
            this.groupBox_BP3.Controls.Add(this.label23);
            this.groupBox_BP3.Controls.Add(this.label22);
            this.groupBox_BP3.Location = new System.Drawing.Point(290, 0);
            this.groupBox_BP3.Name = "groupBox_BP3";
            this.groupBox_BP3.Size = new System.Drawing.Size(280, 80);
            this.groupBox_BP3.TabIndex = 5;
            this.groupBox_BP3.TabStop = false;
            this.groupBox_BP3.Text = "Baseband Processor 3 (GLO)";
            // 
            // label_BP3_Group_Delay
            // 
            this.label_BP3_Group_Delay.AutoSize = true;
            this.label_BP3_Group_Delay.Location = new System.Drawing.Point(125, 60);
            this.label_BP3_Group_Delay.Name = "label_BP3_Group_Delay";
            this.label_BP3_Group_Delay.Size = new System.Drawing.Size(22, 13);
            this.label_BP3_Group_Delay.TabIndex = 7;
            this.label_BP3_Group_Delay.Text = "-----";
            // 
            // label_BP3_Active_Notch_Filters
            // 
            this.label_BP3_Active_Notch_Filters.AutoSize = true;
            this.label_BP3_Active_Notch_Filters.Location = new System.Drawing.Point(125, 45);
            this.label_BP3_Active_Notch_Filters.Name = "label_BP3_Active_Notch_Filters";
            this.label_BP3_Active_Notch_Filters.Size = new System.Drawing.Size(22, 13);
            this.label_BP3_Active_Notch_Filters.TabIndex = 6;
            this.label_BP3_Active_Notch_Filters.Text = "-----";
            // 
            // label_BP3_Pre_Amp_IQ
            // 
            this.label_BP3_Pre_Amp_IQ.AutoSize = true;
            this.label_BP3_Pre_Amp_IQ.Location = new System.Drawing.Point(125, 30);
            this.label_BP3_Pre_Amp_IQ.Name = "label_BP3_Pre_Amp_IQ";
            this.label_BP3_Pre_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP3_Pre_Amp_IQ.TabIndex = 5;
            this.label_BP3_Pre_Amp_IQ.Text = "-----";
            // 
            // label_BP3_Gain_Step
            // 
            this.label_BP3_Gain_Step.AutoSize = true;
            this.label_BP3_Gain_Step.Location = new System.Drawing.Point(125, 15);
            this.label_BP3_Gain_Step.Name = "label_BP3_Gain_Step";
            this.label_BP3_Gain_Step.Size = new System.Drawing.Size(22, 13);
            this.label_BP3_Gain_Step.TabIndex = 4;
            this.label_BP3_Gain_Step.Text = "-----";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 60);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Group Delay (ns):";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(5, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(102, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Active Notch Filters:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(69, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Pre-Amp I/Q:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Gain Step:";
            // 
            // groupBox_BP2
            // 
            this.groupBox_BP2.Controls.Add(this.label_BP2_Group_Delay);
            this.groupBox_BP2.Controls.Add(this.label_BP2_Active_Notch_Filters);
            this.groupBox_BP2.Controls.Add(this.label_BP2_BDS_Amp_IQ);
            this.groupBox_BP2.Controls.Add(this.label_BP2_Pre_Amp_IQ);
            this.groupBox_BP2.Controls.Add(this.label_BP2_Gain_Step);
            this.groupBox_BP2.Controls.Add(this.label21);
            this.groupBox_BP2.Controls.Add(this.label20);
            this.groupBox_BP2.Controls.Add(this.label19);
            this.groupBox_BP2.Controls.Add(this.label18);
            this.groupBox_BP2.Controls.Add(this.label17);
            this.groupBox_BP2.Location = new System.Drawing.Point(5, 355);
            this.groupBox_BP2.Name = "groupBox_BP2";
            this.groupBox_BP2.Size = new System.Drawing.Size(270, 95);
            this.groupBox_BP2.TabIndex = 4;
            this.groupBox_BP2.TabStop = false;
            this.groupBox_BP2.Text = "Baseband Processor 2 (BDS)";
            // 
            // label_BP2_Group_Delay
            // 
            this.label_BP2_Group_Delay.AutoSize = true;
            this.label_BP2_Group_Delay.Location = new System.Drawing.Point(125, 75);
            this.label_BP2_Group_Delay.Name = "label_BP2_Group_Delay";
            this.label_BP2_Group_Delay.Size = new System.Drawing.Size(22, 13);
            this.label_BP2_Group_Delay.TabIndex = 9;
            this.label_BP2_Group_Delay.Text = "-----";
            // 
            // label_BP2_Active_Notch_Filters
            // 
            this.label_BP2_Active_Notch_Filters.AutoSize = true;
            this.label_BP2_Active_Notch_Filters.Location = new System.Drawing.Point(125, 60);
            this.label_BP2_Active_Notch_Filters.Name = "label_BP2_Active_Notch_Filters";
            this.label_BP2_Active_Notch_Filters.Size = new System.Drawing.Size(22, 13);
            this.label_BP2_Active_Notch_Filters.TabIndex = 8;
            this.label_BP2_Active_Notch_Filters.Text = "-----";
            // 
            // label_BP2_BDS_Amp_IQ
            // 
            this.label_BP2_BDS_Amp_IQ.AutoSize = true;
            this.label_BP2_BDS_Amp_IQ.Location = new System.Drawing.Point(125, 45);
            this.label_BP2_BDS_Amp_IQ.Name = "label_BP2_BDS_Amp_IQ";
            this.label_BP2_BDS_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP2_BDS_Amp_IQ.TabIndex = 7;
            this.label_BP2_BDS_Amp_IQ.Text = "-----";
            // 
            // label_BP2_Pre_Amp_IQ
            // 
            this.label_BP2_Pre_Amp_IQ.AutoSize = true;
            this.label_BP2_Pre_Amp_IQ.Location = new System.Drawing.Point(125, 30);
            this.label_BP2_Pre_Amp_IQ.Name = "label_BP2_Pre_Amp_IQ";
            this.label_BP2_Pre_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP2_Pre_Amp_IQ.TabIndex = 6;
            this.label_BP2_Pre_Amp_IQ.Text = "-----";
            // 
            // label_BP2_Gain_Step
            // 
            this.label_BP2_Gain_Step.AutoSize = true;
            this.label_BP2_Gain_Step.Location = new System.Drawing.Point(125, 15);
            this.label_BP2_Gain_Step.Name = "label_BP2_Gain_Step";
            this.label_BP2_Gain_Step.Size = new System.Drawing.Size(22, 13);
            this.label_BP2_Gain_Step.TabIndex = 5;
            this.label_BP2_Gain_Step.Text = "-----";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 75);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Group Delay (ns):";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Active Notch Filters:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "BDS Amp I/Q:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Pre-Amp I/Q:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Gain Step:";
            // 
            // groupBox_BP1
            // 
            this.groupBox_BP1.Controls.Add(this.label_BP1_Group_Delay);
            this.groupBox_BP1.Controls.Add(this.label_BP1_Active_Notch_Filters);
            this.groupBox_BP1.Controls.Add(this.label_BP1_GAL_Amp_IQ);
            this.groupBox_BP1.Controls.Add(this.label_BP1_GPS_Amp_IQ);
            this.groupBox_BP1.Controls.Add(this.label_BP1_Pre_Amp_IQ);
            this.groupBox_BP1.Controls.Add(this.label_BP1_Gain_Step);
            this.groupBox_BP1.Controls.Add(this.label16);
            this.groupBox_BP1.Controls.Add(this.label15);
            this.groupBox_BP1.Controls.Add(this.label14);
            this.groupBox_BP1.Controls.Add(this.label13);
            this.groupBox_BP1.Controls.Add(this.label12);
            this.groupBox_BP1.Controls.Add(this.label11);
            this.groupBox_BP1.Location = new System.Drawing.Point(5, 240);
            this.groupBox_BP1.Name = "groupBox_BP1";
            this.groupBox_BP1.Size = new System.Drawing.Size(270, 110);
            this.groupBox_BP1.TabIndex = 3;
            this.groupBox_BP1.TabStop = false;
            this.groupBox_BP1.Text = "Baseband Processor 1 (GPS/GAL)";
            // 
            // label_BP1_Group_Delay
            // 
            this.label_BP1_Group_Delay.AutoSize = true;
            this.label_BP1_Group_Delay.Location = new System.Drawing.Point(125, 90);
            this.label_BP1_Group_Delay.Name = "label_BP1_Group_Delay";
            this.label_BP1_Group_Delay.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_Group_Delay.TabIndex = 11;
            this.label_BP1_Group_Delay.Text = "-----";
            // 
            // label_BP1_Active_Notch_Filters
            // 
            this.label_BP1_Active_Notch_Filters.AutoSize = true;
            this.label_BP1_Active_Notch_Filters.Location = new System.Drawing.Point(125, 75);
            this.label_BP1_Active_Notch_Filters.Name = "label_BP1_Active_Notch_Filters";
            this.label_BP1_Active_Notch_Filters.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_Active_Notch_Filters.TabIndex = 10;
            this.label_BP1_Active_Notch_Filters.Text = "-----";
            // 
            // label_BP1_GAL_Amp_IQ
            // 
            this.label_BP1_GAL_Amp_IQ.AutoSize = true;
            this.label_BP1_GAL_Amp_IQ.Location = new System.Drawing.Point(125, 60);
            this.label_BP1_GAL_Amp_IQ.Name = "label_BP1_GAL_Amp_IQ";
            this.label_BP1_GAL_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_GAL_Amp_IQ.TabIndex = 9;
            this.label_BP1_GAL_Amp_IQ.Text = "-----";
            // 
            // label_BP1_GPS_Amp_IQ
            // 
            this.label_BP1_GPS_Amp_IQ.AutoSize = true;
            this.label_BP1_GPS_Amp_IQ.Location = new System.Drawing.Point(125, 45);
            this.label_BP1_GPS_Amp_IQ.Name = "label_BP1_GPS_Amp_IQ";
            this.label_BP1_GPS_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_GPS_Amp_IQ.TabIndex = 8;
            this.label_BP1_GPS_Amp_IQ.Text = "-----";
            // 
            // label_BP1_Pre_Amp_IQ
            // 
            this.label_BP1_Pre_Amp_IQ.AutoSize = true;
            this.label_BP1_Pre_Amp_IQ.Location = new System.Drawing.Point(125, 30);
            this.label_BP1_Pre_Amp_IQ.Name = "label_BP1_Pre_Amp_IQ";
            this.label_BP1_Pre_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_Pre_Amp_IQ.TabIndex = 7;
            this.label_BP1_Pre_Amp_IQ.Text = "-----";
            // 
            // label_BP1_Gain_Step
            // 
            this.label_BP1_Gain_Step.AutoSize = true;
            this.label_BP1_Gain_Step.Location = new System.Drawing.Point(125, 15);
            this.label_BP1_Gain_Step.Name = "label_BP1_Gain_Step";
            this.label_BP1_Gain_Step.Size = new System.Drawing.Size(22, 13);
            this.label_BP1_Gain_Step.TabIndex = 6;
            this.label_BP1_Gain_Step.Text = "-----";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 90);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "Group Delay (ns):";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Active Notch Filters:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "GAL Amp I/Q:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 45);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "GPS Amp I/Q:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Pre-Amp I/Q:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Gain Step:";
            // 
            // groupBox_ADC_Processor
            // 
            this.groupBox_ADC_Processor.Controls.Add(this.label_Amp_IQ);
            this.groupBox_ADC_Processor.Controls.Add(this.label_Mean_IQ);
            this.groupBox_ADC_Processor.Controls.Add(this.label_Sample_Rate);
            this.groupBox_ADC_Processor.Controls.Add(this.label10);
            this.groupBox_ADC_Processor.Controls.Add(this.label9);
            this.groupBox_ADC_Processor.Controls.Add(this.label8);
            this.groupBox_ADC_Processor.Location = new System.Drawing.Point(5, 170);
            this.groupBox_ADC_Processor.Name = "groupBox_ADC_Processor";
            this.groupBox_ADC_Processor.Size = new System.Drawing.Size(270, 65);
            this.groupBox_ADC_Processor.TabIndex = 2;
            this.groupBox_ADC_Processor.TabStop = false;
            this.groupBox_ADC_Processor.Text = "ADC Processor";
            // 
            // label_Amp_IQ
            // 
            this.label_Amp_IQ.AutoSize = true;
            this.label_Amp_IQ.Location = new System.Drawing.Point(125, 45);
            this.label_Amp_IQ.Name = "label_Amp_IQ";
            this.label_Amp_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_Amp_IQ.TabIndex = 5;
            this.label_Amp_IQ.Text = "-----";
            // 
            // label_Mean_IQ
            // 
            this.label_Mean_IQ.AutoSize = true;
            this.label_Mean_IQ.Location = new System.Drawing.Point(125, 30);
            this.label_Mean_IQ.Name = "label_Mean_IQ";
            this.label_Mean_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_Mean_IQ.TabIndex = 4;
            this.label_Mean_IQ.Text = "-----";
            // 
            // label_Sample_Rate
            // 
            this.label_Sample_Rate.AutoSize = true;
            this.label_Sample_Rate.Location = new System.Drawing.Point(125, 15);
            this.label_Sample_Rate.Name = "label_Sample_Rate";
            this.label_Sample_Rate.Size = new System.Drawing.Size(22, 13);
            this.label_Sample_Rate.TabIndex = 3;
            this.label_Sample_Rate.Text = "-----";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Amp I/Q (mV):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Mean I/Q (mV):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Sample Rate (MHz):";
            // 
            // groupBox_RF_IC
            // 
            this.groupBox_RF_IC.Controls.Add(this.label_RF_Id);
            this.groupBox_RF_IC.Controls.Add(this.label26);
            this.groupBox_RF_IC.Controls.Add(this.label_PGA);
            this.groupBox_RF_IC.Controls.Add(this.label_Fine_DC_DAC_IQ);
            this.groupBox_RF_IC.Controls.Add(this.label_Coarse_DC_DAC_IQ);
            this.groupBox_RF_IC.Controls.Add(this.label_RF_Mode);
            this.groupBox_RF_IC.Controls.Add(this.label7);
            this.groupBox_RF_IC.Controls.Add(this.label6);
            this.groupBox_RF_IC.Controls.Add(this.label5);
            this.groupBox_RF_IC.Controls.Add(this.label4);
            this.groupBox_RF_IC.Location = new System.Drawing.Point(5, 70);
            this.groupBox_RF_IC.Name = "groupBox_RF_IC";
            this.groupBox_RF_IC.Size = new System.Drawing.Size(270, 95);
            this.groupBox_RF_IC.TabIndex = 1;
            this.groupBox_RF_IC.TabStop = false;
            this.groupBox_RF_IC.Text = "RF IC";
            // 
            // label_RF_Id
            // 
            this.label_RF_Id.AutoSize = true;
            this.label_RF_Id.Location = new System.Drawing.Point(125, 15);
            this.label_RF_Id.Name = "label_RF_Id";
            this.label_RF_Id.Size = new System.Drawing.Size(22, 13);
            this.label_RF_Id.TabIndex = 9;
            this.label_RF_Id.Text = "-----";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(5, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "RF Id:";
            // 
            // label_PGA
            // 
            this.label_PGA.AutoSize = true;
            this.label_PGA.Location = new System.Drawing.Point(125, 75);
            this.label_PGA.Name = "label_PGA";
            this.label_PGA.Size = new System.Drawing.Size(22, 13);
            this.label_PGA.TabIndex = 7;
            this.label_PGA.Text = "-----";
            // 
            // label_Fine_DC_DAC_IQ
            // 
            this.label_Fine_DC_DAC_IQ.AutoSize = true;
            this.label_Fine_DC_DAC_IQ.Location = new System.Drawing.Point(125, 60);
            this.label_Fine_DC_DAC_IQ.Name = "label_Fine_DC_DAC_IQ";
            this.label_Fine_DC_DAC_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_Fine_DC_DAC_IQ.TabIndex = 6;
            this.label_Fine_DC_DAC_IQ.Text = "-----";
            // 
            // label_Coarse_DC_DAC_IQ
            // 
            this.label_Coarse_DC_DAC_IQ.AutoSize = true;
            this.label_Coarse_DC_DAC_IQ.Location = new System.Drawing.Point(125, 45);
            this.label_Coarse_DC_DAC_IQ.Name = "label_Coarse_DC_DAC_IQ";
            this.label_Coarse_DC_DAC_IQ.Size = new System.Drawing.Size(22, 13);
            this.label_Coarse_DC_DAC_IQ.TabIndex = 5;
            this.label_Coarse_DC_DAC_IQ.Text = "-----";
            // 
            // label_RF_Mode
            // 
            this.label_RF_Mode.AutoSize = true;
            this.label_RF_Mode.Location = new System.Drawing.Point(125, 30);
            this.label_RF_Mode.Name = "label_RF_Mode";
            this.label_RF_Mode.Size = new System.Drawing.Size(22, 13);
            this.label_RF_Mode.TabIndex = 4;
            this.label_RF_Mode.Text = "-----";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "PGA (dB):";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Fine DC DAC I/Q:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Coarse DC DAC I/Q:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "RF Mode:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Nav_Core_Config);
            this.groupBox1.Controls.Add(this.label_Nav_Core_HW_Version);
            this.groupBox1.Controls.Add(this.label_FCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 65);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label_Nav_Core_Config
            // 
            this.label_Nav_Core_Config.AutoSize = true;
            this.label_Nav_Core_Config.Location = new System.Drawing.Point(125, 45);
            this.label_Nav_Core_Config.Name = "label_Nav_Core_Config";
            this.label_Nav_Core_Config.Size = new System.Drawing.Size(22, 13);
            this.label_Nav_Core_Config.TabIndex = 5;
            this.label_Nav_Core_Config.Text = "-----";
            // 
            // label_Nav_Core_HW_Version
            // 
            this.label_Nav_Core_HW_Version.AutoSize = true;
            this.label_Nav_Core_HW_Version.Location = new System.Drawing.Point(125, 30);
            this.label_Nav_Core_HW_Version.Name = "label_Nav_Core_HW_Version";
            this.label_Nav_Core_HW_Version.Size = new System.Drawing.Size(22, 13);
            this.label_Nav_Core_HW_Version.TabIndex = 4;
            this.label_Nav_Core_HW_Version.Text = "-----";
            // 
            // label_FCount
            // 
            this.label_FCount.AutoSize = true;
            this.label_FCount.Location = new System.Drawing.Point(125, 15);
            this.label_FCount.Name = "label_FCount";
            this.label_FCount.Size = new System.Drawing.Size(22, 13);
            this.label_FCount.TabIndex = 3;
            this.label_FCount.Text = "-----";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nav Core Config:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nav Core HW Version:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "F Count:";
            // 
            // frmCommRFStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.panel_RFStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommRFStatusView";
            this.Text = "frmCommRFStatusView";
            this.Load += new System.EventHandler(this.frmCommRFStatusView_Load);
            this.panel_RFStatus.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_BP3.ResumeLayout(false);
            this.groupBox_BP3.PerformLayout();
            this.groupBox_BP2.ResumeLayout(false);
            this.groupBox_BP2.PerformLayout();
            this.groupBox_BP1.ResumeLayout(false);
            this.groupBox_BP1.PerformLayout();
            this.groupBox_ADC_Processor.ResumeLayout(false);
            this.groupBox_ADC_Processor.PerformLayout();
            this.groupBox_RF_IC.ResumeLayout(false);
            this.groupBox_RF_IC.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
