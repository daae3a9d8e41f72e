using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI
{
    /// <summary>
    /// Prompt GUI for 234, 3 sensor poll params
    /// </summary>
    public class frmSensorPollParam : Form
    {
        #region Class member

        private CommunicationManager comm;
        /// <summary>
        /// Poll mask sent as the last message field; it is rebuilt from the checkboxes on every
        /// Poll click.
        /// </summary>
        private ushort sensorParamsFlag = 0;

        #endregion

        #region Variable declaration
        private IContainer components = null;
        private Button pollButton;
        private CheckBox allCheckBox;
        private CheckBox swVerCheckBox;
        private CheckBox configCheckBox;
        private CheckBox calibrateCheckBox;
        private CheckBox IGRFCheckBox;
        private GroupBox sensorPollParamGrpBox;
        private CheckBox stateCheckBox; 
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmSensorPollParam()
        {
            InitializeComponent();
            sensorParamsFlag = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentComm">The specific CommunicationManager that this form will control</param>
        public frmSensorPollParam(CommunicationManager parentComm)
        {
            InitializeComponent();
            comm = parentComm;
            sensorParamsFlag = 0;
        }

        #endregion

        /// <summary>
        /// Save check box for all options and if it is being checked then select all
        /// the other boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Acts only when All becomes checked; unchecking All leaves the other boxes ticked.
            if (allCheckBox.Checked)
            {
                swVerCheckBox.Checked = true;
                configCheckBox.Checked = true;
                stateCheckBox.Checked = true;
                calibrateCheckBox.Checked = true;
                IGRFCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Save selections and polls sensor parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pollButton_Click(object sender, System.EventArgs e)
        {
            string header = "Sensor Poll Parameter";
            string origin = "OSP";
            StringBuilder command = new StringBuilder();

            command.Append("234,3,");
            // Must run before the mask is appended so the message reflects the current checkbox
            // state.
            upDateSensorParamFlag();
            // Decimal format, e.g. Software Version plus State gives 0x0005, so the command reads
            // "234,3,5".
            command.Append(sensorParamsFlag.ToString("D"));

            string commStr = command.ToString().TrimEnd(',');
            string rawbuf = clsGlobal.g_Protocols.ConvertFieldsToRaw(commStr, header, origin);

            // Broadcast request raised elsewhere; it is cleared below, so it applies to this one
            // send only.
            if (clsGlobal.PerformOnAll)
            {
                foreach (string port in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    // The playback port replays recorded data and is not sent commands.
                    if (port == clsGlobal.FilePlayBackPortName)
                        continue;

                    PortManager pm = (PortManager) clsGlobal.g_objfrmMDIMain.PortManagerHash[port];

                    if (pm != null)
                    {
                        pm.comm.WriteData(rawbuf);
                    }
                }
                // Resetting here keeps a later poll from this or another form from broadcasting by
                // accident.
                clsGlobal.PerformOnAll = false;
            }
            else
                comm.WriteData(rawbuf);

            // The dialog closes after a single send.
            this.Close();
        }

        private void upDateSensorParamFlag()
        {
            // All sets every one of the 16 bits, 65535, not just the five mapped ones; checking
            // all five boxes without All gives 0x001F, or 31.
            if (allCheckBox.Checked)
            {
                sensorParamsFlag = 0xFFFF;
                return;
            }

            // Starting from zero drops bits left over from an earlier click.
            sensorParamsFlag = 0;
            if (swVerCheckBox.Checked)
            {
                sensorParamsFlag |= 0x0001;
            }
            if (configCheckBox.Checked)
            {
                sensorParamsFlag |= 0x0002;
            }
            if (stateCheckBox.Checked)
            {
                sensorParamsFlag |= 0x0004;
            }
            if (calibrateCheckBox.Checked)
            {
                sensorParamsFlag |= 0x0008;
            }
            if (IGRFCheckBox.Checked)
            {
                sensorParamsFlag |= 0x0010;
            }
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean to up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSensorPollParam));
            this.pollButton = new System.Windows.Forms.Button();
            this.allCheckBox = new System.Windows.Forms.CheckBox();
            this.swVerCheckBox = new System.Windows.Forms.CheckBox();
            this.configCheckBox = new System.Windows.Forms.CheckBox();
            this.calibrateCheckBox = new System.Windows.Forms.CheckBox();
            this.IGRFCheckBox = new System.Windows.Forms.CheckBox();
            this.sensorPollParamGrpBox = new System.Windows.Forms.GroupBox();
            this.stateCheckBox = new System.Windows.Forms.CheckBox();
            this.sensorPollParamGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pollButton
            // 
            this.pollButton.Location = new System.Drawing.Point(104, 181);
            this.pollButton.Name = "pollButton";
            this.pollButton.Size = new System.Drawing.Size(75, 23);
            this.pollButton.TabIndex = 0;
            this.pollButton.Text = "Poll";
            this.pollButton.UseVisualStyleBackColor = true;
            this.pollButton.Click += new System.EventHandler(this.pollButton_Click);
            // 
            // allCheckBox
            // 
            this.allCheckBox.AutoSize = true;
            this.allCheckBox.Location = new System.Drawing.Point(9, 30);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(93, 17);
            this.allCheckBox.TabIndex = 1;
            this.allCheckBox.Text = "All Parameters";
            this.allCheckBox.UseVisualStyleBackColor = true;
            this.allCheckBox.CheckedChanged += new System.EventHandler(this.allCheckBox_CheckedChanged);
            // 
            // swVerCheckBox
            // 
            this.swVerCheckBox.AutoSize = true;
            this.swVerCheckBox.Location = new System.Drawing.Point(9, 66);
            this.swVerCheckBox.Name = "swVerCheckBox";
            this.swVerCheckBox.Size = new System.Drawing.Size(106, 17);
            this.swVerCheckBox.TabIndex = 2;
            this.swVerCheckBox.Text = "Software Version";
            this.swVerCheckBox.UseVisualStyleBackColor = true;
            // 
            // configCheckBox
            // 
            this.configCheckBox.AutoSize = true;
            this.configCheckBox.Location = new System.Drawing.Point(9, 98);
            this.configCheckBox.Name = "configCheckBox";
            this.configCheckBox.Size = new System.Drawing.Size(88, 17);
            this.configCheckBox.TabIndex = 3;
            this.configCheckBox.Text = "Configuration";
            this.configCheckBox.UseVisualStyleBackColor = true;
            // 
            // calibrateCheckBox
            // 
            this.calibrateCheckBox.AutoSize = true;
            this.calibrateCheckBox.Location = new System.Drawing.Point(138, 67);
            this.calibrateCheckBox.Name = "calibrateCheckBox";
            this.calibrateCheckBox.Size = new System.Drawing.Size(75, 17);
            this.calibrateCheckBox.TabIndex = 5;
            this.calibrateCheckBox.Text = "Calibration\r\n";
            this.calibrateCheckBox.UseVisualStyleBackColor = true;
            // 
            // IGRFCheckBox
            // 
            this.IGRFCheckBox.AutoSize = true;
            this.IGRFCheckBox.Location = new System.Drawing.Point(138, 100);
            this.IGRFCheckBox.Name = "IGRFCheckBox";
            this.IGRFCheckBox.Size = new System.Drawing.Size(51, 17);
            this.IGRFCheckBox.TabIndex = 6;
            this.IGRFCheckBox.Text = "IGRF";
            this.IGRFCheckBox.UseVisualStyleBackColor = true;
            // 
            // sensorPollParamGrpBox
            // 
            this.sensorPollParamGrpBox.Controls.Add(this.IGRFCheckBox);
            this.sensorPollParamGrpBox.Controls.Add(this.calibrateCheckBox);
            this.sensorPollParamGrpBox.Controls.Add(this.stateCheckBox);
            this.sensorPollParamGrpBox.Controls.Add(this.configCheckBox);
            this.sensorPollParamGrpBox.Controls.Add(this.swVerCheckBox);
            this.sensorPollParamGrpBox.Controls.Add(this.allCheckBox);
            this.sensorPollParamGrpBox.Location = new System.Drawing.Point(16, 25);
            this.sensorPollParamGrpBox.Name = "sensorPollParamGrpBox";
            this.sensorPollParamGrpBox.Size = new System.Drawing.Size(247, 140);
            this.sensorPollParamGrpBox.TabIndex = 7;
            this.sensorPollParamGrpBox.TabStop = false;
            this.sensorPollParamGrpBox.Text = "Sensor Poll Params";
            // 
            // stateCheckBox
            // 
            this.stateCheckBox.AutoSize = true;
            this.stateCheckBox.Location = new System.Drawing.Point(139, 32);
            this.stateCheckBox.Name = "stateCheckBox";
            this.stateCheckBox.Size = new System.Drawing.Size(51, 17);
            this.stateCheckBox.TabIndex = 4;
            this.stateCheckBox.Text = "State";
            this.stateCheckBox.UseVisualStyleBackColor = true;
            // 
            // frmSensorPollParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 228);
            this.Controls.Add(this.sensorPollParamGrpBox);
            this.Controls.Add(this.pollButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSensorPollParam";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmSensorPollParam";
            this.sensorPollParamGrpBox.ResumeLayout(false);
            this.sensorPollParamGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
