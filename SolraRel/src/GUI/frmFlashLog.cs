/*
 * Sends flash data-logger commands to one port or to every open port. Each command has a send
 * method that builds an OSP field list (converted by clsGlobal.g_Protocols.ConvertFieldsToRaw) or
 * an NMEA sentence (checksummed by NMEAReceiver.NMEA_AddCheckSum) from the form's string settings.
 * A matching dispatcher then targets either comm or, when clsGlobal.PerformOnAll is set, every
 * non-playback port, clearing that flag afterwards. Because of this, the scripted public methods
 * re-arm the flag before each step. Retrieval opens the port's _st_FlashLog writer before the
 * command goes out. A background thread converts saved .osp/.nmea logs to KML and raises
 * DonePlotKML when done.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Resources;
using System.IO;
using System.Windows.Forms;

using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Communication;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// The same five string fields drive both the buttons and the scripted test methods, so a
    /// scripted call such as initAttributesFromInput changes what the next button press sends.
    /// </summary>
    public class frmFlashLog : Form
    {
        #region Constants
        /// <summary>
        /// Both maxima equal ushort.MaxValue, the most Convert.ToUInt16 can return, so text above
        /// 65535 fails in the parse before these limits are tested.
        /// </summary>
        private const ushort INTERVAL_MAX = 65535;
        private const ushort THRESHOLD_MAX = 65535;
        /// <summary>
        /// The interval must be at least 1 second while thresholds may be 0; the tooltips build
        /// their range text from these four values.
        /// </summary>
        private const int INTERVAL_MIN = 1;
        private const int THRESHOLD_MIN = 0;
        #endregion

        #region Designer Components
        private IContainer components;
        private Button btn_StartDataLog;
        private Button btn_StopDataLog;
        private Button btn_ClearDataLog;
        private Button btn_GetDataLog;
        private Button btn_Exit;
        private Label label2;
        private TextBox textBox_LogInterval;
        private Label label1;
        private Button flashLogStatusBtn;
        private GroupBox configBox1;
        private Label labelDataRecType;
        private Label labelMemStop;
        private Label labelDistanceThresh;
        private Button button_MemRecOpt;
        private Button button_DisAndSpeedThresh;
        private Button button_Interval;
        private ComboBox comboBox_RecType;
        private ComboBox comboBox_MemLog;
        private TextBox textBox_SpeedThresh;
        private TextBox textBox_DistanceThresh;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label labelSpeedThresh;
        private Button flashLogToKMLBtn;
        private GroupBox groupBox1;
        private ToolTip toolTipLogInt_DataLog;
        private ToolTip toolTipThresh_Distance;
        private ToolTip toolTipLogOption;
        private ToolTip toolTipSpeedThresh;
        private Label label3;
        private Label label4;
        private Label label5;
        private ToolTip toolTipRecordType;
        #endregion

        #region Class Variables
        // Attributes
        private string clkInterval = "10";
        /// <summary>
        /// Settings are kept as text and spliced unchanged into command fields; the defaults match
        /// the designer's initial control text. disThresh and speedThresh are always sent together,
        /// as are memOpt and recType.
        /// </summary>
        private string disThresh = "0";
        private string speedThresh = "0";
        private string memOpt = "0";
        private string recType = "0";

        /// <summary>
        /// Target for single-port commands; the parameterless and (bool) constructors leave it
        /// null.
        /// </summary>
        private CommunicationManager comm;
        /// <summary>
        /// When true, convertDataLoggerFileToKML skips its closing message box.
        /// </summary>
        private bool autoTest;
        /// <summary>
        /// Paths collected by storedFilesInList and read by the conversion thread.
        /// </summary>
        private ArrayList filePaths = new ArrayList();
        /// <summary>
        /// Set false when a conversion thread starts and true after its last file, so polling it
        /// tells when KML output is complete.
        /// </summary>
        public bool DonePlotKML;
        /// <summary>
        /// Running sum of the values ConvertListOfHashToKMLFile returns, one per converted file;
        /// only the (bool) constructor resets it explicitly.
        /// </summary>
        public ushort Errors;
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;
        #endregion

        #region Constructor
        /// <summary>
        /// Interactive form opened as an MDI child with comm left null.
        /// </summary>
        public frmFlashLog()
        {
            InitializeComponent();
            // updateText copies the field defaults into the controls, so it must follow
            // InitializeComponent, which creates them.
            updateText();
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }
        /// <summary>
        /// Binds single-port commands to the given port.
        /// </summary>
        public frmFlashLog(CommunicationManager parentComm)
        {
            InitializeComponent();
            updateText();
            comm = parentComm;
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }
        #endregion

        /*
         * Constructor used for automated testing. Doesn't launch standard GUI form anymore
         * */
        public frmFlashLog(bool auto)
        {
            // No updateText or MdiParent here, so the form is not attached to the main window;
            // comm stays null, so KML conversion uses the fallback port.
            InitializeComponent();
            autoTest = auto;
            Errors = 0;
        }

        public frmFlashLog(PortManager myPort, bool auto)
        {
            InitializeComponent();
            // Non-broadcast commands from this instance go to the given port's
            // CommunicationManager.
            this.comm = myPort.comm;
            MdiParent = clsGlobal.g_objfrmMDIMain;
            autoTest = auto;
        }

        #region Processing
        /// <summary>
        /// Scripted sequence that queries status around each change: status, stop, status, clear,
        /// status, memory/record options, status, thresholds, status. Settings come from the
        /// current fields, and each step re-arms PerformOnAll because the previous dispatcher
        /// cleared it after broadcasting.
        /// </summary>
        public void DataLoggerStatusCheck(string paramsInput, bool performAll)
        {
            clsGlobal.PerformOnAll = performAll;   
            getStatusDataLogger();
		    // Delay(1) separates each command from the next; the same set-flag, send, delay
		    // pattern repeats through every scripted method below.
		    clsGlobal.g_objfrmMDIMain.Delay(1);

		    clsGlobal.PerformOnAll = performAll;   
		    stopDataLogger();
		    clsGlobal.g_objfrmMDIMain.Delay(1);
    		
		    clsGlobal.PerformOnAll = performAll;
		    getStatusDataLogger();
		    clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;
            clearDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;
            getStatusDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
				
            clsGlobal.PerformOnAll = performAll;
            setMemAndRecOptDataLogger();
		    clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;
            getStatusDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
				
            clsGlobal.PerformOnAll = performAll;
            setDisAndSpeedThreshDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
				
            clsGlobal.PerformOnAll = performAll;
            getStatusDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
        }
		
		
		/// <summary>
		/// Restores the default settings into the fields, then sends stop, clear, interval, memory
		/// options, thresholds and a final status query, all built from those defaults.
		/// </summary>
		public void DataLoggerStatusReset(bool performAll)
		{
            // setting default values
			string[] reset_attributes = new string[6];
			string reset_clk_interval = "10";
			string reset_dis_thresh = "0";
			string reset_speed_thresh = "0";
			string reset_mem_opt = "0";
			string reset_rec_type = "0";
			
	        // Slot 0 stays empty so the array has the same layout as the split input in
	        // initAttributesFromInput, where index 0 is discarded.
	        reset_attributes[0] = string.Empty;
            reset_attributes[1] = reset_clk_interval;
            reset_attributes[2] = reset_dis_thresh;
            reset_attributes[3] = reset_speed_thresh;
            reset_attributes[4] = reset_mem_opt;
            reset_attributes[5] = reset_rec_type;

            clkInterval = reset_attributes[1];
            disThresh = reset_attributes[2];
            speedThresh = reset_attributes[3];
            memOpt = reset_attributes[4];
            recType =reset_attributes[5];

		    clsGlobal.PerformOnAll = performAll;
            stopDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
			
		    clsGlobal.PerformOnAll = performAll;
            clearDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;
		    // The interval is sent explicitly here, whereas DataLoggerStatusCheck never sends it.
		    setIntervalDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;
		    setMemAndRecOptDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

		    clsGlobal.PerformOnAll = performAll;
            setDisAndSpeedThreshDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

		    clsGlobal.PerformOnAll = performAll;
            getStatusDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
        }
		
		
		/// <summary>
		/// Writes msg through WriteApp to each non-playback port when performAll is set and then
		/// clears the flag; otherwise it writes only to comm.
		/// </summary>
		public void LogMsgToFiles(bool performAll, string msg)
		{
		    clsGlobal.PerformOnAll = performAll;
			if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							myPort.comm.WriteApp(msg);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
			    comm.WriteApp(msg);
			}		
		}
		
		
		/// <summary>
		/// Collects the folder's log files, starts the background conversion and returns
		/// DonePlotKML at once. startThreadForConversion has just set it false, so a false result
		/// does not mean failure; callers poll the public field for completion.
		/// </summary>
		public bool GenerateLoggerFilestoKML(string dir)
        {
			storedFilesInList(dir);
			startThreadForConversion();
			return DonePlotKML;
        }
		#endregion
		
		/// <summary>
		/// Loads the settings from paramsInput, optionally sends memory/record options, then starts
		/// logging with the parsed interval. Thresholds from the input are stored in the fields but
		/// not sent by this method.
		/// </summary>
		public void StartLoggingCmdTest(string paramsInput, bool performAll, bool setManagement)
		{
		    initAttributesFromInput(paramsInput, performAll);
				
			if (setManagement)
			{
			    clsGlobal.PerformOnAll = performAll;
		        setMemAndRecOptDataLogger();
                clsGlobal.g_objfrmMDIMain.Delay(1);
			}
			else
			{
			    // Without the management step, a marker line goes to the app log of the same port
			    // set instead.
			    LogMsgToFiles(performAll, "Data logger status verification process starts");
			}
						
			clsGlobal.PerformOnAll = performAll;
            startDataLogger();
			clsGlobal.g_objfrmMDIMain.Delay(1);
		}
		
		/// <summary>
		/// Derives the output name from the port's current log file. With Log.filename 'run.gps',
		/// recType '2' and protocol 'OSP', the result is 'run-RecDL2.osp'. Replace swaps every
		/// '.gps' occurrence, and a name without one is used unchanged.
		/// </summary>
		public void RetrieveLoggingData(CommunicationManager curComm)
		{
			string outputFile = string.Empty;		
			string proto = string.Empty;
			
			proto = curComm.MessageProtocol;
            outputFile = curComm.Log.filename.Replace(".gps", String.Format("-RecDL{0}.{1}", recType, proto.ToLower()));
						
			retrieveDataLogger(outputFile, curComm);
		}
		
		/// <summary>
		/// Sends stop, then status, then clear, then status, so a status reply follows both the
		/// stop and the clear.
		/// </summary>
		public void VerifyDataLoggingClear(bool performAll)
		{
		    clsGlobal.PerformOnAll = performAll;
            stopDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

            clsGlobal.PerformOnAll = performAll;			
			getStatusDataLogger();
			clsGlobal.g_objfrmMDIMain.Delay(1);

		    clsGlobal.PerformOnAll = performAll;
            clearDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);

		    clsGlobal.PerformOnAll = performAll;
			getStatusDataLogger();
			clsGlobal.g_objfrmMDIMain.Delay(1);
		}
		
		public void StopLoggingData(bool performAll)
		{
		    clsGlobal.PerformOnAll = performAll;
            stopDataLogger();
            clsGlobal.g_objfrmMDIMain.Delay(1);
		}
		
		/// <summary>
		/// Resets DataLoggerRetrieveDone and closes the retrieve writer on each affected port. The
		/// writer reference is kept, and retrieveDataLogger closes whatever is there before opening
		/// a new file.
		/// </summary>
		public void CloseLoggerFiles(bool performAll)
		{
		    clsGlobal.PerformOnAll = performAll;
			if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							if (myPort.comm.DataLoggerRetrieveDone)
	                    	{
								myPort.comm.DataLoggerRetrieveDone = false;
							}	
							if (myPort.comm._st_FlashLog != null)
	                    	{
		                    	myPort.comm._st_FlashLog.Close();
	                    	}
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
				if (comm.DataLoggerRetrieveDone)
				{
					comm.DataLoggerRetrieveDone = false;
				}	

				if (comm._st_FlashLog != null)
				{
					comm._st_FlashLog.Close();
				}
			}		
		}
		
		
		/// <summary>
		/// Splits on '-' and ignores the part before the first dash: 'cfg-5-20-3-1-2' gives
		/// interval 5, distance 20, speed 3, memory option 1 and record type 2. Values are neither
		/// parsed nor range-checked, and fewer than six parts throws IndexOutOfRangeException.
		/// </summary>
		private void initAttributesFromInput(string paramsInput, bool performAll)
		{
			string[] inputAttributes = paramsInput.Split(new char[]{'-'});
			
            clkInterval = inputAttributes[1];
            disThresh = inputAttributes[2];
            speedThresh = inputAttributes[3];
            memOpt = inputAttributes[4];
            recType = inputAttributes[5];
		}

        /// <summary>
        /// Pushes the five fields into the controls, so scripted changes appear on screen after the
        /// next button press that calls this.
        /// </summary>
        private void updateText()
        {
            textBox_LogInterval.Text = clkInterval;
            textBox_DistanceThresh.Text = disThresh;
            textBox_SpeedThresh.Text = speedThresh;
            comboBox_MemLog.Text = memOpt;
            comboBox_RecType.Text = recType;
        }
		
        #region Events
        /*Send Data Logger Messages*/
        private void btn_StartDataLog_Click(object sender, EventArgs e)
        {
            ushort intervalVal = 0;

            try
            {
                // Checks the stored clkInterval, not the text box, so a typed interval counts only
                // after button_Interval_Click has accepted it.
                intervalVal = Convert.ToUInt16(clkInterval);
            }
            catch
            {
                MessageBox.Show("Invalid entry for data logging interval", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (intervalVal > INTERVAL_MAX || intervalVal < INTERVAL_MIN)
            {
                MessageBox.Show("Data Logging Interval must be between " + INTERVAL_MIN.ToString()
                                            + " - " + INTERVAL_MAX.ToString(), "ERROR",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Uses the PerformOnAll flag as it stands, so this broadcasts only if other code left
            // the flag set.
            startDataLogger();
			updateText();
        }

        /// <summary>
        /// Builds the start command with clkInterval as its last field. With the default interval,
        /// OSP gets the field list '177,64,0,10' converted to raw, and NMEA gets '$PSRF121,0,10'
        /// with a checksum appended. Any other protocol leaves cmdOut empty, and that empty string
        /// is still written.
        /// </summary>
        public void sendStartDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Begin Flash Data Log";
            StringBuilder sb = new StringBuilder();
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,64,0," + clkInterval);
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF121,0," + clkInterval);
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }

        /// <summary>
        /// With PerformOnAll set, the command goes to each port in PortManagerHash except
        /// FilePlayBackPortName, skipping null entries. The flag is then cleared, so the next call
        /// targets comm unless the flag is set again. Every dispatcher below follows this pattern.
        /// </summary>
        private void startDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendStartDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
	            sendStartDataLoggerCmd(comm);
			}		
		}

        private void btn_StopDataLog_Click(object sender, EventArgs e)
        {
            stopDataLogger();
			updateText();
        }

        /// <summary>
        /// Same layout as the start command, with a third field of 1 and a fixed trailing 0; clear,
        /// retrieve and status use 2, 3 and 4.
        /// </summary>
        public void sendStopDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Stop Flash Data Log";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,64,1,0");
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF121,1,0");
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }
        private void stopDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendStopDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
	            sendStopDataLoggerCmd(comm);
			}		
		}
		
        private void btn_ClearDataLog_Click(object sender, EventArgs e)
        {
            clearDataLogger();
			updateText();
        }

        public void sendClearDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Clear Flash Data";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,64,2,0");
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF121,2,0");
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }

        private void clearDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendClearDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
	            sendClearDataLoggerCmd(comm);
			}		
		}
		
        /// <summary>
        /// Asks for a file per affected port, inserts '-RecDL' before the chosen extension and
        /// starts retrieval into that file, so 'trip.osp' becomes 'trip-RecDL.osp'. Each dialog's
        /// filter follows that port's protocol.
        /// </summary>
        private void btn_GetDataLog_Click(object sender, EventArgs e)
        {
            string outputFile = string.Empty;
            string protocol = string.Empty;
						
			if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
                            protocol = myPort.comm.MessageProtocol;

                            SaveFileDialog sfd = new SaveFileDialog();

                            sfd.CreatePrompt = true;
                            sfd.OverwritePrompt = true;

                            if (protocol == "OSP")
                            {
                                sfd.DefaultExt = "osp";
                                sfd.Filter = "osp files (*.osp)|*.osp";
                            }
                            else if (protocol == "NMEA")
                            {
                                sfd.DefaultExt = "nmea";
                                sfd.Filter = "nmea files (*.nmea)|*.nmea";
                            }

                            // Cancelling returns from the whole handler, so later ports are not
                            // asked and the updateText call at the end does not run.
                            DialogResult fileDialogRes = sfd.ShowDialog();
                            if (fileDialogRes == DialogResult.OK)
                            {
                                string fname = sfd.FileName;

                                // We'll insert REC string before .osp extension
                                int i = fname.LastIndexOf('.');
                                outputFile = fname.Insert(i, "-RecDL");
                            }
                            else
                                return;
							
							retrieveDataLogger(outputFile, myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
                protocol = comm.MessageProtocol;

                SaveFileDialog sfd = new SaveFileDialog();

                sfd.CreatePrompt = true;
                sfd.OverwritePrompt = true;

                if (protocol == "OSP")
                {
                    sfd.DefaultExt = "osp";
                    sfd.Filter = "osp files (*.osp)|*.osp";
                }
                else if (protocol == "NMEA")
                {
                    sfd.DefaultExt = "nmea";
                    sfd.Filter = "nmea files (*.nmea)|*.nmea";
                }

                DialogResult fileDialogRes = sfd.ShowDialog();
                if (fileDialogRes == DialogResult.OK)
                {
                    string fname = sfd.FileName;

                    // We'll insert REC string before .osp extension
                    int i = fname.LastIndexOf('.');
                    outputFile = fname.Insert(i, "-RecDL");
                }
                else
                    return;


	            retrieveDataLogger(outputFile, comm);
			}		
			
			updateText();
        }

        /// <summary>
        /// Returns the retrieve command instead of writing it, so retrieveDataLogger can open the
        /// output file before sending.
        /// </summary>
        public string formRetrieveDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Retrieve Flash Data Log";
            StringBuilder sb = new StringBuilder();
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,64,3,0");
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF121,3,0");
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            return cmdOut;
        }

        /// <summary>
        /// Closes any writer left from an earlier retrieve, creates or overwrites filePath, and
        /// only then writes the command. The new writer stays in curComm._st_FlashLog until
        /// CloseLoggerFiles or the next retrieve closes it.
        /// </summary>
        private void retrieveDataLogger(string filePath, CommunicationManager curComm)
        {
            string cmdOut = formRetrieveDataLoggerCmd(curComm);


            if (curComm._st_FlashLog != null)
            {
                curComm._st_FlashLog.Close();
            }

            curComm._st_FlashLog = new StreamWriter(filePath);
				
			curComm.WriteData(cmdOut);
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void flashLogStatusBtn_Click(object sender, EventArgs e)
        {
            getStatusDataLogger();
			updateText();
        }

        public void sendStatusDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Flash Data Log Status";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,64,4,0");
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF121,4,0");
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }

        private void getStatusDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendStatusDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
	            sendStatusDataLoggerCmd(comm);
			}				
		}

        private void button_Interval_Click(object sender, EventArgs e)
        {
            // Interval Min: 1 sec  Max: 65535 sec
            #region Error Checking
            ushort temp = 0;

            try
            {
                // Convert.ToUInt16 throws for empty, non-numeric, negative or above-65535 text,
                // which the catch reports. clkInterval takes the text as soon as it parses, so '0'
                // is stored even though the check below then rejects it and nothing is sent.
                temp = Convert.ToUInt16(textBox_LogInterval.Text);
                clkInterval = textBox_LogInterval.Text;
            }
            catch
            {
                MessageBox.Show("Invalid entry for data logging interval", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only 0 fails here, since the parse already limits the value to 65535.
            if (temp > INTERVAL_MAX || temp < INTERVAL_MIN)
            {
                MessageBox.Show("Data Logging Interval must be between " + INTERVAL_MIN.ToString() 
                                            + " - " + INTERVAL_MAX.ToString(), "ERROR",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            setIntervalDataLogger();
        }

        /// <summary>
        /// OSP '177,65,&lt;interval&gt;' or NMEA '$PSRF122,&lt;interval&gt;'; unlike the start
        /// command, there is no sub-command field.
        /// </summary>
        private void sendIntervalDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Data Logging Interval";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,65," + clkInterval);
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF122," + clkInterval);
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }
		
		private void setIntervalDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendIntervalDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
			    sendIntervalDataLoggerCmd(comm);
			}				
		}

        private void button_DisAndSpeedThresh_Click(object sender, EventArgs e)
        {
            string msg = "Threshold value (either distance or speed or both)";
            // Min: 0  Max: 65535
            #region Error checking
            ushort distTemp = 0;
            ushort speedTemp = 0;

            try
            {
                // Both boxes must parse before either field changes, because the assignments come
                // after both conversions; 0 is accepted for both.
                distTemp = Convert.ToUInt16(textBox_DistanceThresh.Text);
                speedTemp = Convert.ToUInt16(textBox_SpeedThresh.Text);

                disThresh = textBox_DistanceThresh.Text;
                speedThresh = textBox_SpeedThresh.Text;
            }
            catch
            {
                MessageBox.Show("Invalid entry for " + msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (distTemp > THRESHOLD_MAX || distTemp < THRESHOLD_MIN || speedTemp > THRESHOLD_MAX || speedTemp < THRESHOLD_MIN)
            {
                MessageBox.Show("Threshold value, both distance and speed, must be between " + THRESHOLD_MIN.ToString() 
                                        + " - " + THRESHOLD_MAX.ToString(), "ERROR", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            setDisAndSpeedThreshDataLogger();
        }

        /// <summary>
        /// Sends distance and speed together; the default fields give '177,66,0,0' or
        /// '$PSRF123,0,0' before checksum.
        /// </summary>
        private void sendDisAndSpeedThreshDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Distance and Speed Threshold";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,66," + disThresh + "," + speedThresh);
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF123," + disThresh + "," + speedThresh);
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }
		
		private void setDisAndSpeedThreshDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendDisAndSpeedThreshDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
			    sendDisAndSpeedThreshDataLoggerCmd(comm);
			}				
		}

        private void button_MemRecOpt_Click(object sender, EventArgs e)
        {
            // Takes the combo text as typed, without parsing, so any entry reaches the command
            // unchecked.
            memOpt = comboBox_MemLog.Text;
            recType = comboBox_RecType.Text;

            setMemAndRecOptDataLogger();
        }

        /// <summary>
        /// Sends '177,67,&lt;memOpt&gt;,&lt;recType&gt;' or
        /// '$PSRF124,&lt;memOpt&gt;,&lt;recType&gt;'; recType also names the output file in
        /// RetrieveLoggingData.
        /// </summary>
        public void sendMemRecOptDataLoggerCmd(CommunicationManager curComm)
        {
            string sid = "Memory Management";
            string cmdOut = string.Empty;

            string protocol = curComm.MessageProtocol;
            StringBuilder sb = new StringBuilder();
            switch (protocol)
            {
                case "OSP":
                    {
                        sb.Append("177,67," + memOpt + "," + recType);
                        cmdOut = clsGlobal.g_Protocols.ConvertFieldsToRaw(sb.ToString(), sid, protocol);
                        break;
                    }
                case "NMEA":
                    {
                        sb.Append("$PSRF124," + memOpt + "," + recType);
                        cmdOut = NMEAReceiver.NMEA_AddCheckSum(sb.ToString());
                        break;
                    }
            }

            curComm.WriteData(cmdOut);
        }
		
		private void setMemAndRecOptDataLogger()
		{
		    if (clsGlobal.PerformOnAll)
			{
				foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
				{
					if (portNum != clsGlobal.FilePlayBackPortName)
					{
						PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
						if (myPort != null)
						{
							sendMemRecOptDataLoggerCmd(myPort.comm);
						}
					}
				}
				
                clsGlobal.PerformOnAll = false;
			}
			else
			{
			    sendMemRecOptDataLoggerCmd(comm);
			}					
		}
		
		#region Updated
        private void flashLogToKMLBtn_Click(object sender, EventArgs e)
        {
			FolderBrowserDialog fbd = new FolderBrowserDialog();
            // A cancelled folder dialog leaves filePaths as it was and starts no thread.
            if (fbd.ShowDialog() == DialogResult.OK)
			{
				storedFilesInList(fbd.SelectedPath);
			}
			else
			{
                return;
			}
			
			startThreadForConversion();
        }
		
		/// <summary>
		/// Clears the list, then keeps the top-level files of path (no subfolders) whose names end
		/// in '.osp' or '.nmea'. The match is case-sensitive, so 'a.OSP' is skipped. A missing
		/// folder makes Directory.GetFiles throw.
		/// </summary>
		private void storedFilesInList(string path)
		{
			#region Attributes
            string file = string.Empty;
			#endregion Attributes
			
			filePaths.Clear();
            foreach (string file_name in Directory.GetFiles(path))
            {
                file = file_name;
                if (file.EndsWith(".osp") || file.EndsWith(".nmea"))
                {
                    filePaths.Add(file);
                }
            }
		}
		
		/// <summary>
		/// Lowers DonePlotKML before starting, so a poller cannot see a true value left from an
		/// earlier run. As a background thread, the worker does not keep the process alive on exit.
		/// </summary>
		private void startThreadForConversion()
		{
			DonePlotKML = false;
			Thread threadOperation = new Thread(new ThreadStart(convertDataLoggerFileToKML));
			threadOperation.IsBackground = true;
			threadOperation.Start();
		}
		
		/// <summary>
		/// Runs on the worker thread. It reads each collected file through a port's
		/// buildLoggerListFromFile, hands the result and the source name to
		/// ConvertListOfHashToKMLFile, and adds each return value to Errors.
		/// </summary>
		private void convertDataLoggerFileToKML()
		{
			#region Attributes
			string fileName = string.Empty;
			string outputFile = string.Empty;
            ArrayList doc = new ArrayList();
            CommunicationManager curComm = comm;
			#endregion Attributes
			
            // Without a form port, the first port of PortManagerHash parses the files.
            if (curComm == null)
            {
                // Hashtable key order is unspecified, so when several ports are open, which one
                // parses the files is not fixed.
                foreach (string portNum in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    if (portNum != clsGlobal.FilePlayBackPortName)
                    {
                        PortManager myPort = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portNum];
                        if (myPort != null)
                        {
                            curComm = myPort.comm;
                            break;
                        }
                    }
                }
            }
			
            for (int i = 0; i < filePaths.Count; i++)
            {
				fileName = (string)filePaths[i];		
				
				doc = curComm.buildLoggerListFromFile(fileName);

                Errors += HelperFunctions.ConvertListOfHashToKMLFile(doc, fileName);
            }
			
			// Set only after every file is processed, including when filePaths is empty.
			DonePlotKML = true;
			
            if (autoTest == false)
            {
                MessageBox.Show("Conversion Done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}
        #endregion Updated

        #region Tool Tip
        private void textBox_LogInterval_MouseHover(object sender, EventArgs e)
        {
			// With the constants this reads 'Range: 1 - 65535 seconds'; the tooltip stays up for
			// 30000 ms.
			string toolTipMessage = "Range: " + (INTERVAL_MIN).ToString() + " - " + INTERVAL_MAX.ToString() + " seconds";
            toolTipLogInt_DataLog.Show(toolTipMessage, (IWin32Window)textBox_LogInterval, 30000);
        }

        private void textBox_DistanceThresh_MouseHover(object sender, EventArgs e)
        {
            string toolTipMessage = "The distance between the current record" +
                Environment.NewLine + "and the previously logged record that must" +
                Environment.NewLine + "be exceeded to log the current record." +
                Environment.NewLine + "Range: " + (THRESHOLD_MIN).ToString() + " - " + THRESHOLD_MAX.ToString() + " meters";
            toolTipThresh_Distance.Show(toolTipMessage, (IWin32Window)textBox_DistanceThresh, 30000);
        }

        private void comboBox_MemLog_MouseHover(object sender, EventArgs e)
        {
            // The two lines match the combo's items 0 and 1.
            string toolTipMessage = "0 - Circular buffering" + Environment.NewLine +
                                    "1 - Stop on full (one pass)";
            toolTipLogOption.Show(toolTipMessage, (IWin32Window)comboBox_MemLog, 30000);
        }

        private void textBox_SpeedThresh_MouseHover(object sender, EventArgs e)
        {
            string toolTipMessage = "The speed the current record must exceed to be logged." +
                Environment.NewLine + "Range: " + (THRESHOLD_MIN).ToString() + " - " + (THRESHOLD_MAX).ToString() + " m/sec";
            toolTipSpeedThresh.Show(toolTipMessage, (IWin32Window)textBox_SpeedThresh, 30000);
        }

        private void comboBox_RecType_MouseHover(object sender, EventArgs e)
        {
            // Six entries, matching the combo's items 0 to 5.
            string toolTipMessage = "0 - Compatibility format" + Environment.NewLine +
                                    "1 - Position" + Environment.NewLine +
                                    "2 - Position + Altitude" + Environment.NewLine +
                                    "3 - Position + Altitude + Speed" + Environment.NewLine +
                                    "4 - Position + Altitude + Speed + Accuracy" + Environment.NewLine +
                                    "5 - Extended Position (GSD5xp Only)";
            toolTipRecordType.Show(toolTipMessage, (IWin32Window)comboBox_RecType, 30000);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the container that holds the five tooltips before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The initial texts '10', '0', '0', '0' and '0' match the field
        /// defaults, and Exit is the form's CancelButton, so Esc runs btn_Exit_Click and closes the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFlashLog));
            this.btn_StartDataLog = new Button();
            this.btn_StopDataLog = new Button();
            this.btn_ClearDataLog = new Button();
            this.btn_GetDataLog = new Button();
            this.btn_Exit = new Button();
            this.label2 = new Label();
            this.textBox_LogInterval = new TextBox();
            this.label1 = new Label();
            this.flashLogStatusBtn = new Button();
            this.configBox1 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.label3 = new Label();
            this.button_Interval = new Button();
            this.tabPage2 = new TabPage();
            this.label5 = new Label();
            this.label4 = new Label();
            this.labelDistanceThresh = new Label();
            this.button_DisAndSpeedThresh = new Button();
            this.textBox_DistanceThresh = new TextBox();
            this.labelSpeedThresh = new Label();
            this.textBox_SpeedThresh = new TextBox();
            this.tabPage3 = new TabPage();
            this.button_MemRecOpt = new Button();
            this.labelMemStop = new Label();
            this.comboBox_RecType = new ComboBox();
            this.comboBox_MemLog = new ComboBox();
            this.labelDataRecType = new Label();
            this.flashLogToKMLBtn = new Button();
            this.groupBox1 = new GroupBox();
            this.toolTipLogInt_DataLog = new ToolTip(this.components);
            this.toolTipThresh_Distance = new ToolTip(this.components);
            this.toolTipLogOption = new ToolTip(this.components);
            this.toolTipSpeedThresh = new ToolTip(this.components);
            this.toolTipRecordType = new ToolTip(this.components);
            this.configBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_StartDataLog
            // 
            this.btn_StartDataLog.BackColor = SystemColors.Control;
            this.btn_StartDataLog.FlatAppearance.BorderColor = SystemColors.Control;
            this.btn_StartDataLog.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_StartDataLog.ForeColor = SystemColors.ControlText;
            this.btn_StartDataLog.Location = new Point(12, 20);
            this.btn_StartDataLog.Name = "btn_StartDataLog";
            this.btn_StartDataLog.Size = new Size(96, 23);
            this.btn_StartDataLog.TabIndex = 0;
            this.btn_StartDataLog.Text = "&Start";
            this.btn_StartDataLog.UseVisualStyleBackColor = false;
            this.btn_StartDataLog.Click += new EventHandler(this.btn_StartDataLog_Click);
            // 
            // btn_StopDataLog
            // 
            this.btn_StopDataLog.FlatAppearance.BorderColor = SystemColors.Control;
            this.btn_StopDataLog.ForeColor = SystemColors.ControlText;
            this.btn_StopDataLog.Location = new Point(120, 20);
            this.btn_StopDataLog.Name = "btn_StopDataLog";
            this.btn_StopDataLog.Size = new Size(96, 23);
            this.btn_StopDataLog.TabIndex = 1;
            this.btn_StopDataLog.Text = "S&top";
            this.btn_StopDataLog.UseVisualStyleBackColor = true;
            this.btn_StopDataLog.Click += new EventHandler(this.btn_StopDataLog_Click);
            // 
            // btn_ClearDataLog
            // 
            this.btn_ClearDataLog.FlatAppearance.BorderColor = SystemColors.Control;
            this.btn_ClearDataLog.ForeColor = SystemColors.ControlText;
            this.btn_ClearDataLog.Location = new Point(228, 20);
            this.btn_ClearDataLog.Name = "btn_ClearDataLog";
            this.btn_ClearDataLog.Size = new Size(96, 23);
            this.btn_ClearDataLog.TabIndex = 2;
            this.btn_ClearDataLog.Text = "&Clear";
            this.btn_ClearDataLog.UseVisualStyleBackColor = true;
            this.btn_ClearDataLog.Click += new EventHandler(this.btn_ClearDataLog_Click);
            // 
            // btn_GetDataLog
            // 
            this.btn_GetDataLog.FlatAppearance.BorderColor = SystemColors.Control;
            this.btn_GetDataLog.ForeColor = SystemColors.ControlText;
            this.btn_GetDataLog.Location = new Point(12, 52);
            this.btn_GetDataLog.Name = "btn_GetDataLog";
            this.btn_GetDataLog.Size = new Size(96, 23);
            this.btn_GetDataLog.TabIndex = 3;
            this.btn_GetDataLog.Text = "&Retrieve";
            this.btn_GetDataLog.UseVisualStyleBackColor = true;
            this.btn_GetDataLog.Click += new EventHandler(this.btn_GetDataLog_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.DialogResult = DialogResult.Cancel;
            this.btn_Exit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new Point(164, 352);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new Size(72, 23);
            this.btn_Exit.TabIndex = 4;
            this.btn_Exit.Text = "E&xit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new EventHandler(this.btn_Exit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new Point(27, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(346, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Disclaimer: This feature is ONLY valid for specific GSD4e S/W patches!";
            // 
            // textBox_LogInterval
            // 
            this.textBox_LogInterval.Location = new Point(188, 24);
            this.textBox_LogInterval.Name = "textBox_LogInterval";
            this.textBox_LogInterval.Size = new Size(68, 20);
            this.textBox_LogInterval.TabIndex = 37;
            this.textBox_LogInterval.Text = "10";
            this.textBox_LogInterval.MouseHover += new EventHandler(this.textBox_LogInterval_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(68, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(109, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Data Logging Interval";
            // 
            // flashLogStatusBtn
            // 
            this.flashLogStatusBtn.ForeColor = SystemColors.ControlText;
            this.flashLogStatusBtn.Location = new Point(120, 52);
            this.flashLogStatusBtn.Name = "flashLogStatusBtn";
            this.flashLogStatusBtn.Size = new Size(96, 23);
            this.flashLogStatusBtn.TabIndex = 4;
            this.flashLogStatusBtn.Text = "St&atus";
            this.flashLogStatusBtn.UseVisualStyleBackColor = true;
            this.flashLogStatusBtn.Click += new EventHandler(this.flashLogStatusBtn_Click);
            // 
            // configBox1
            // 
            this.configBox1.Controls.Add(this.tabControl1);
            this.configBox1.Location = new Point(31, 50);
            this.configBox1.Name = "configBox1";
            this.configBox1.Size = new Size(340, 191);
            this.configBox1.TabIndex = 0;
            this.configBox1.TabStop = false;
            this.configBox1.Text = "Configuration";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(9, 19);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(317, 159);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.button_Interval);
            this.tabPage1.Controls.Add(this.textBox_LogInterval);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(309, 133);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Log Interval";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(260, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "sec";
            // 
            // button_Interval
            // 
            this.button_Interval.ForeColor = SystemColors.ControlText;
            this.button_Interval.Location = new Point(124, 96);
            this.button_Interval.Name = "button_Interval";
            this.button_Interval.Size = new Size(58, 24);
            this.button_Interval.TabIndex = 47;
            this.button_Interval.Text = "&Set";
            this.button_Interval.UseVisualStyleBackColor = true;
            this.button_Interval.Click += new EventHandler(this.button_Interval_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.labelDistanceThresh);
            this.tabPage2.Controls.Add(this.button_DisAndSpeedThresh);
            this.tabPage2.Controls.Add(this.textBox_DistanceThresh);
            this.tabPage2.Controls.Add(this.labelSpeedThresh);
            this.tabPage2.Controls.Add(this.textBox_SpeedThresh);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(309, 133);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Threshold";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(260, 28);
            this.label5.Name = "label5";
            this.label5.Size = new Size(15, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "m";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(260, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "m/sec";
            // 
            // labelDistanceThresh
            // 
            this.labelDistanceThresh.AutoSize = true;
            this.labelDistanceThresh.ForeColor = SystemColors.ControlText;
            this.labelDistanceThresh.Location = new Point(68, 28);
            this.labelDistanceThresh.Name = "labelDistanceThresh";
            this.labelDistanceThresh.Size = new Size(49, 13);
            this.labelDistanceThresh.TabIndex = 39;
            this.labelDistanceThresh.Text = "Distance";
            // 
            // button_DisAndSpeedThresh
            // 
            this.button_DisAndSpeedThresh.ForeColor = SystemColors.ControlText;
            this.button_DisAndSpeedThresh.Location = new Point(124, 96);
            this.button_DisAndSpeedThresh.Name = "button_DisAndSpeedThresh";
            this.button_DisAndSpeedThresh.Size = new Size(58, 24);
            this.button_DisAndSpeedThresh.TabIndex = 48;
            this.button_DisAndSpeedThresh.Text = "&Set";
            this.button_DisAndSpeedThresh.UseVisualStyleBackColor = true;
            this.button_DisAndSpeedThresh.Click += new EventHandler(this.button_DisAndSpeedThresh_Click);
            // 
            // textBox_DistanceThresh
            // 
            this.textBox_DistanceThresh.Location = new Point(188, 24);
            this.textBox_DistanceThresh.Name = "textBox_DistanceThresh";
            this.textBox_DistanceThresh.Size = new Size(68, 20);
            this.textBox_DistanceThresh.TabIndex = 43;
            this.textBox_DistanceThresh.Text = "0";
            this.textBox_DistanceThresh.MouseHover += new EventHandler(this.textBox_DistanceThresh_MouseHover);
            // 
            // labelSpeedThresh
            // 
            this.labelSpeedThresh.AutoSize = true;
            this.labelSpeedThresh.ForeColor = SystemColors.ControlText;
            this.labelSpeedThresh.Location = new Point(68, 60);
            this.labelSpeedThresh.Name = "labelSpeedThresh";
            this.labelSpeedThresh.Size = new Size(38, 13);
            this.labelSpeedThresh.TabIndex = 40;
            this.labelSpeedThresh.Text = "Speed";
            // 
            // textBox_SpeedThresh
            // 
            this.textBox_SpeedThresh.Location = new Point(188, 56);
            this.textBox_SpeedThresh.Name = "textBox_SpeedThresh";
            this.textBox_SpeedThresh.Size = new Size(68, 20);
            this.textBox_SpeedThresh.TabIndex = 44;
            this.textBox_SpeedThresh.Text = "0";
            this.textBox_SpeedThresh.MouseHover += new EventHandler(this.textBox_SpeedThresh_MouseHover);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_MemRecOpt);
            this.tabPage3.Controls.Add(this.labelMemStop);
            this.tabPage3.Controls.Add(this.comboBox_RecType);
            this.tabPage3.Controls.Add(this.comboBox_MemLog);
            this.tabPage3.Controls.Add(this.labelDataRecType);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(309, 133);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Memory Management";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_MemRecOpt
            // 
            this.button_MemRecOpt.ForeColor = SystemColors.ControlText;
            this.button_MemRecOpt.Location = new Point(124, 96);
            this.button_MemRecOpt.Name = "button_MemRecOpt";
            this.button_MemRecOpt.Size = new Size(58, 24);
            this.button_MemRecOpt.TabIndex = 50;
            this.button_MemRecOpt.Text = "&Set";
            this.button_MemRecOpt.UseVisualStyleBackColor = true;
            this.button_MemRecOpt.Click += new EventHandler(this.button_MemRecOpt_Click);
            // 
            // labelMemStop
            // 
            this.labelMemStop.AutoSize = true;
            this.labelMemStop.ForeColor = SystemColors.ControlText;
            this.labelMemStop.Location = new Point(68, 28);
            this.labelMemStop.Name = "labelMemStop";
            this.labelMemStop.Size = new Size(79, 13);
            this.labelMemStop.TabIndex = 41;
            this.labelMemStop.Text = "Logging Option";
            // 
            // comboBox_RecType
            // 
            this.comboBox_RecType.FormattingEnabled = true;
            this.comboBox_RecType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_RecType.Location = new Point(188, 56);
            this.comboBox_RecType.Name = "comboBox_RecType";
            this.comboBox_RecType.Size = new Size(68, 21);
            this.comboBox_RecType.TabIndex = 46;
            this.comboBox_RecType.Text = "0";
            this.comboBox_RecType.MouseHover += new EventHandler(this.comboBox_RecType_MouseHover);
            // 
            // comboBox_MemLog
            // 
            this.comboBox_MemLog.FormattingEnabled = true;
            this.comboBox_MemLog.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_MemLog.Location = new Point(188, 24);
            this.comboBox_MemLog.Name = "comboBox_MemLog";
            this.comboBox_MemLog.Size = new Size(68, 21);
            this.comboBox_MemLog.TabIndex = 45;
            this.comboBox_MemLog.Text = "0";
            this.comboBox_MemLog.MouseHover += new EventHandler(this.comboBox_MemLog_MouseHover);
            // 
            // labelDataRecType
            // 
            this.labelDataRecType.AutoSize = true;
            this.labelDataRecType.ForeColor = SystemColors.ControlText;
            this.labelDataRecType.Location = new Point(68, 60);
            this.labelDataRecType.Name = "labelDataRecType";
            this.labelDataRecType.Size = new Size(116, 13);
            this.labelDataRecType.TabIndex = 42;
            this.labelDataRecType.Text = "Data Log Record Type";
            // 
            // flashLogToKMLBtn
            // 
            this.flashLogToKMLBtn.ForeColor = SystemColors.ControlText;
            this.flashLogToKMLBtn.Location = new Point(228, 52);
            this.flashLogToKMLBtn.Name = "flashLogToKMLBtn";
            this.flashLogToKMLBtn.Size = new Size(96, 23);
            this.flashLogToKMLBtn.TabIndex = 5;
            this.flashLogToKMLBtn.Text = "Convert to &KML";
            this.flashLogToKMLBtn.UseVisualStyleBackColor = true;
            this.flashLogToKMLBtn.Click += new EventHandler(this.flashLogToKMLBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_StartDataLog);
            this.groupBox1.Controls.Add(this.flashLogToKMLBtn);
            this.groupBox1.Controls.Add(this.btn_StopDataLog);
            this.groupBox1.Controls.Add(this.btn_GetDataLog);
            this.groupBox1.Controls.Add(this.flashLogStatusBtn);
            this.groupBox1.Controls.Add(this.btn_ClearDataLog);
            this.groupBox1.Location = new Point(32, 252);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(340, 84);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Log";
            // 
            // frmFlashLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new Size(403, 397);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.configBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Exit);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFlashLog";
            this.Text = "Data Logging Commands";
            this.configBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
