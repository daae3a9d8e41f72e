/*
 * Lets the user edit per-module trace bit masks as a grid of check boxes and send them to a device
 * inside a hex payload. On load, an XML config gives a default hex payload, the byte positions of
 * an enable byte and of a mask block, and a module list. LoadSnifferTraceCtrlDataSettings cuts one
 * 4-byte little-endian mask per module out of the payload, and RestoreCheckBoxStates ticks the
 * grid, which has one row per module and one column per bit. SetButton_Click reads the grid back
 * through ConvertCheckBoxesToSnifferTraceCtrlMsgStruct, splices the masks into the payload, frames
 * it, and writes it to one open port or to all of them. The edited payload and file paths are
 * written back as XML when the form closes, and a separate dictionary file of hex keys and text is
 * loaded into the communication manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using System.Xml;
using System.Text;

namespace SolraRel.GUI
{
    public partial class frmCommSnifferTrace : Form
    {
        private CommonUtilsClassLibrary.CommonUtilsClass CUC = new CommonUtilsClassLibrary.CommonUtilsClass();

        /// <summary>
        /// The grid has one "All Bits" column plus 31 bit columns, so check-box columns run from
        /// index 1 to 32; column 0 holds the module name.
        /// </summary>
        private const int MAX_DBG_LEVEL = 32;   // 32 on/off bits
        /// <summary>
        /// Sets the number of module rows and of 8-hex-digit mask words; a successful load replaces
        /// it with the module count, and the grid gets one extra row for "All Modules".
        /// </summary>
        private int MAX_PRG_MODULE = 10;  // initial value. Actual number read from config file

        /// <summary>
        /// Used as the number of bits restored per mask word: bits 1 to 31, because bit 0 is
        /// shifted out and has no column.
        /// </summary>
        private const int MODULEID_MASK_BYTES = 31;

        private const int MAX_NAVLIB_VERS = 5;

        public SolraRel.Communication.CommunicationManager comm;
        public CommMgrClassLibrary.CommMgrClass CMC;

        /// <summary>
        /// Raised only from OnClosed, with the form's name as the argument.
        /// </summary>
        public delegate void updateParentEventHandler(string titleString);
        private updateParentEventHandler _updateMainWindow;

        /// <summary>
        /// The custom accessors only forward subscribers to the private delegate field.
        /// </summary>
        public event updateParentEventHandler updateMainWindow
        {
            add
            {
                _updateMainWindow += value;
            }
            remove
            {
                _updateMainWindow -= value;
            }
        }

        /// <summary>
        /// The constructor sets this to the parent of currentDirInfo; the browse and default-load
        /// handlers use clsGlobal.InstalledDirectory instead.
        /// </summary>
        private string InstalledDirectory;
        DirectoryInfo currentDirInfo;

        /// <summary>
        /// Static, so it refers to the most recent instance built with the communication-manager
        /// constructor.
        /// </summary>
        static private frmCommSnifferTrace snifferTraceCtrlFormHandle = null;

        /// <summary>
        /// Holds masks in two shapes. After a load, LevelChange is the payload's enable byte and
        /// strDbgLevels is space-separated 8-digit words. After
        /// ConvertCheckBoxesToSnifferTraceCtrlMsgStruct, LevelChange is 0 or 1 and the words are
        /// joined with no separator.
        /// </summary>
        private struct SnifferTraceCtrlMsgStruct
        {
            public int LevelChange;
            public string strDbgLevels;
        }
        /// <summary>
        /// Static, so all instances share and overwrite the same masks.
        /// </summary>
        static private SnifferTraceCtrlMsgStruct snifferTraceCtrlMsg;
        /// <summary>
        /// Filled from the Modules element; its length fixes how many rows are named and how many
        /// mask words are cut from the payload and spliced back into it.
        /// </summary>
        private string[] ModuleNames;

        private string _configFilePath = string.Empty;
        private string _dictionaryFilePath = string.Empty;

        /// <summary>
        /// Static path used to load on form Load and to save on close; a loaded file's
        /// ConfigFilePath replaces it, and the new value carries over to later instances.
        /// </summary>
        static string _snifferCtrlRestoredFilePath;
        #region Properties

        /// <summary>
        /// Set/Get the Active Communication Window
        /// </summary>
        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get
            {
                return this.comm;
            }
            set
            {
                this.comm = value;
                // Setting the manager also retitles the form with its device name.
                this.Text = this.comm.sourceDeviceName + ": Sniffer Trace Settings";
            }
        }
        public string SnifferTraceCtrlRestoredFilePath
        {
            get
            {
                return frmCommSnifferTrace._snifferCtrlRestoredFilePath;
            }
            set
            {
                frmCommSnifferTrace._snifferCtrlRestoredFilePath = value;
            }
        }


        #endregion Properties

        /// <summary>
        /// Tells subscribers that this form has closed by passing its name, then runs the base
        /// close handling.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (this._updateMainWindow != null)
            {
                _updateMainWindow("frmCommSnifferTrace");
            }
            base.OnClosed(e);
        }

        //This is the initial constructor.
        public frmCommSnifferTrace()
        {
            // Only builds the controls: comm stays null, so SetButton_Click does nothing, and Load
            // uses whatever static restore path an earlier instance left.
            InitializeComponent();
        }

        public frmCommSnifferTrace(SolraRel.Communication.CommunicationManager mainComWin)
        {
            InitializeComponent();

            frmCommSnifferTrace.snifferTraceCtrlFormHandle = this;

            currentDirInfo = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory);
            InstalledDirectory = currentDirInfo.Parent.FullName;
            // The restore file lives under the InstalledDirectory app setting, not under the
            // directory computed above.
            frmCommSnifferTrace._snifferCtrlRestoredFilePath = System.Configuration.ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Config\\SnifferTraceControlRestore.xml";

            CommWindow = mainComWin;
            CMC = new CommMgrClassLibrary.CommMgrClass();

        }

        /// <summary>
        /// Builds an empty grid: a read-only name column, then 32 check columns, then
        /// MAX_PRG_MODULE + 1 rows. The caller must clear columns and rows first, because this only
        /// adds.
        /// </summary>
        private void DrawSnifferTraceControl(DataGridView dgv)
        {
            dgv.DefaultCellStyle.BackColor = Color.Bisque;

            DataGridViewTextBoxColumn moduleIdCol = new DataGridViewTextBoxColumn();
            moduleIdCol.HeaderText = "ModuleID";
            moduleIdCol.ReadOnly = true;
            moduleIdCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns.Add(moduleIdCol);

            DataGridViewCheckBoxColumn[] debugLevelCol = new DataGridViewCheckBoxColumn[MAX_DBG_LEVEL];
            debugLevelCol.Initialize();

            for (int k = 0; k < MAX_DBG_LEVEL; k++)
            {
                debugLevelCol[k] = new DataGridViewCheckBoxColumn();
                // Cells start with CheckState values, but loadConfigFile overwrites every check
                // cell with bool false before use, and the Equals(true) tests depend on that.
                debugLevelCol[k].CellTemplate.Value = CheckState.Unchecked;
                debugLevelCol[k].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // Column 1 is the "All Bits" toggle; columns 2..32 are "Bit 1".."Bit 31", so column c
            // shows mask bit c-1.
            debugLevelCol[0].HeaderText = "All Bits";
            debugLevelCol[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns.Add(debugLevelCol[0]);

            for (int k = 1; k < MAX_DBG_LEVEL; k++)
            {
                debugLevelCol[k].HeaderText = "Bit " + k;
                debugLevelCol[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(debugLevelCol[k]);
            }
            // Turned off before adding rows so that no blank new-row is appended and Rows.Count
            // stays MAX_PRG_MODULE + 1.
            dgv.AllowUserToAddRows = false;
            dgv.Rows.Add(MAX_PRG_MODULE + 1);
        }

        /// <summary>
        /// Row 0 is the "All Modules" toggle row, and module i's name goes in row i+1. This needs
        /// ModuleNames.Length + 1 rows, which holds after a load because MAX_PRG_MODULE is set to
        /// that length.
        /// </summary>
        private void AddRowNamesToSnifferTraceControl(DataGridView dgv)
        {
            dgv.Rows[0].DefaultCellStyle.ForeColor = Color.Black;
            dgv.Rows[0].Cells[0].Value = "All Modules";
            for (int k = 1; k < ModuleNames.Length+1; k++)
            {
                dgv.Rows[k].DefaultCellStyle.ForeColor = Color.Black;
                dgv.Rows[k].Cells[0].Value = ModuleNames[k-1];
            }
        }

        /// <summary>
        /// Sets column col in the toggle row and in every module row; col 1 is allowed, so the "All
        /// Bits" column can be set too. Values outside 1..32 are ignored.
        /// </summary>
        private void SetAllCheckBoxesInAColumnToValue(DataGridView dgv, int col, bool val)
        {
            if ((col > 0) && (col <= MAX_DBG_LEVEL))
            {
                for (int i = 0; i <= ModuleNames.Length; i++)
                {
                    dgv.Rows[i].Cells[col].Value = val;
                }
            }
        }

        /// <summary>
        /// Sets the "All Bits" cell and all 31 bit cells of one row.
        /// </summary>
        private void SetAllCheckBoxesInARowToValue(DataGridView dgv, int row, bool val)
        {
            for (int k = 1; k <= MAX_DBG_LEVEL; k++)
            {
                dgv.Rows[row].Cells[k].Value = val;
            }
        }

        /// <summary>
        /// Sets every check cell, toggle row and toggle column included.
        /// </summary>
        private void SetAllCheckBoxesToAValue(DataGridView dgv, bool val)
        {
            for (int k = 1; k <= MAX_DBG_LEVEL; k++)
            {
                for (int i = 0; i <= ModuleNames.Length; i++)
                {
                    dgv.Rows[i].Cells[k].Value = val;
                }
            }
        }

        /// <summary>
        /// Builds one mask word per module row. Column j (2..32) sets bit j-2, and the later *2
        /// moves it to bit j-1, which mirrors RestoreCheckBoxStates. Example: Bit 1 and Bit 3
        /// ticked give tempVal 5; times 2 is 10, "0000000A", reversed to "0A000000". LevelChange
        /// becomes 1 if any bit in any row is ticked, otherwise 0.
        /// </summary>
        private void ConvertCheckBoxesToSnifferTraceCtrlMsgStruct(DataGridView dgv, ref SnifferTraceCtrlMsgStruct ecm)
        {
            int i, j;

            string iHex = string.Empty;
            string strHex = string.Empty;
            int iChange = 0;
            bool atLeastOneChanged;

            for (i = 1; i <= MAX_PRG_MODULE; i++)
            {
                int tempVal = 0;
                atLeastOneChanged = false;

                for (j = 2; j < MAX_DBG_LEVEL + 1; j++)
                {
                    // Bits 1 to N are to be read
                    if (dgv.Rows[i].Cells[j].Value.Equals(true))
                    {
                        tempVal |= (1 << (j - 2));
                        if (atLeastOneChanged == false)
                        {
                            atLeastOneChanged = true;
                            iChange = 1;
                        }
                    }
                }

                iHex = string.Format("{0:X8}", tempVal*2);
                // X8 prints the most significant byte first; reversing puts the least significant
                // byte first, the order the payload stores.
                strHex += reverseBytes(iHex);
            }
            ecm.LevelChange = iChange;
            ecm.strDbgLevels = strHex;
        }

        /// <summary>
        /// Writes the XML by hand to the current restore path, replacing an existing file. A
        /// read-only file gets a message and nothing is written. The ecm argument is not read; the
        /// content comes from the payload, index and path fields.
        /// </summary>
        private void SaveSnifferTraceCtrlDataSettings(SnifferTraceCtrlMsgStruct ecm)
        {
            StreamWriter SW;

            if (File.Exists(SnifferTraceCtrlRestoredFilePath))
            {
                if ((File.GetAttributes(SnifferTraceCtrlRestoredFilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    string coord = string.Format("File is read only - Window locations were not saved!\n{0}" ,SnifferTraceCtrlRestoredFilePath);

                    MessageBox.Show(coord, "Information",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }
                else
                {
                    SW = new StreamWriter(SnifferTraceCtrlRestoredFilePath);
                }
            }
            else
            {
                SW = File.CreateText(SnifferTraceCtrlRestoredFilePath);
            }

            if (SW != null)
            {
                SW.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

                SW.WriteLine("<MEISnifferConfig>");

                SW.WriteLine("\t<DefaultPayload>");
                SW.WriteLine("\t\t" + _snifferTraceDefaultPayload);
                SW.WriteLine("\t</DefaultPayload>");

                // Dividing by 2 turns the character offsets back into byte indexes; the unloaded
                // value -1 becomes 0 under integer division.
                SW.WriteLine("\t<EnableByteIndex>" + _enableByteIndex/2 + "</EnableByteIndex>");

                SW.WriteLine("\t<TraceMaskStartIndex>" + _traceMaskStartIndex/2 + "</TraceMaskStartIndex>");

                SW.WriteLine("\t<Modules>");
                StringBuilder sbModule = new StringBuilder();
                // The empty catch leaves the module list empty when ModuleNames was never set.
                try
                {
                    foreach (string name in ModuleNames)
                    {
                        sbModule.AppendFormat("{0},", name);
                    }
                }
                catch { }
                SW.WriteLine("\t\t" + sbModule.ToString().TrimEnd(new char[] { ',' }));
                SW.WriteLine("\t</Modules>");

                // Written as is; on the next load, a non-empty value here becomes the static
                // restore path.
                SW.WriteLine("\t<ConfigFilePath>");
                SW.WriteLine("\t\t" + _configFilePath);
                SW.WriteLine("\t</ConfigFilePath>");

                SW.WriteLine("\t<DictionaryFilePath>");
                SW.WriteLine("\t\t" + _dictionaryFilePath);
                SW.WriteLine("\t</DictionaryFilePath>");

                SW.WriteLine("</MEISnifferConfig>");

                SW.Close();

                sbModule.Remove(0, sbModule.Length);
            }
        }
        /// <summary>
        /// The payload as hex digits with no spaces; after a Set it holds the last payload sent,
        /// minus its leading 46 byte.
        /// </summary>
        string _snifferTraceDefaultPayload = string.Empty;
        /// <summary>
        /// Character offsets into the payload, that is, twice the byte index read from the file; -1
        /// until a load succeeds.
        /// </summary>
        int _enableByteIndex = -1;     
        int _traceMaskStartIndex = -1; 
        /// <summary>
        /// An empty filePath falls back to the restore path. Returns false, and the caller leaves
        /// the grid alone, when no path is set, the file is missing, or any node, number or
        /// substring step throws. Fields assigned before a failure keep their new values.
        /// </summary>
        private bool LoadSnifferTraceCtrlDataSettings(ref SnifferTraceCtrlMsgStruct ecm, string filePath)
        {
            bool retVal = false;
            string strPath = string.Empty;

            if (string.IsNullOrEmpty(filePath))
            {
                strPath = SnifferTraceCtrlRestoredFilePath;
            }
            else
            {
                strPath = filePath;
            }
            if (string.IsNullOrEmpty(strPath))
            {
                return retVal;
            }

            if (!File.Exists(strPath))
            {
                MessageBox.Show(string.Format("File Not Exist\n {0}", strPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                
                return retVal;
            }

            XmlDocument SCDoc = new XmlDocument();
            // With no XmlResolver, external DTDs or entities named in the file are not fetched.
            SCDoc.XmlResolver = null;
            try
            {
                SCDoc.Load(strPath);

                XmlNode node = SCDoc.SelectSingleNode("/MEISnifferConfig/DefaultPayload");
                string str = node.InnerText.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    // Removes spaces and surrounding CR, LF and tab characters so that offsets
                    // count hex digits only.
                    _snifferTraceDefaultPayload = str.Replace(" ", "").Trim(new char[]{'\r', '\n', '\t'});
                }

                node = SCDoc.SelectSingleNode("/MEISnifferConfig/EnableByteIndex");
                // Example: EnableByteIndex 3 gives character offset 6, the seventh and eighth hex
                // digits.
                _enableByteIndex = Convert.ToInt32(node.InnerText.ToString().Trim())*2;

                node = SCDoc.SelectSingleNode("/MEISnifferConfig/TraceMaskStartIndex");
                _traceMaskStartIndex = Convert.ToInt32(node.InnerText.ToString().Trim())*2;

                node = SCDoc.SelectSingleNode("/MEISnifferConfig/Modules");
                string modules = node.InnerText.ToString().Trim();
                if (!string.IsNullOrEmpty(modules))
                {
                    // An empty Modules element keeps the previous ModuleNames.
                    ModuleNames = modules.Split(new char[] { ',' });
                }

                StringBuilder sbMask = new StringBuilder();
                for (int i = 0; i < ModuleNames.Length; i++)
                {
                    // Each module's mask is 4 bytes (8 hex digits), in sequence from the mask
                    // start; with mask start 10 and three modules, the words sit at offsets 10, 18
                    // and 26.
                    sbMask.AppendFormat("{0} ", _snifferTraceDefaultPayload.Substring(_traceMaskStartIndex + i * 8, 8));
                }

                // Parsed as hex; SetButton_Click still writes 01 into that byte whatever the value
                // here.
                ecm.LevelChange = Convert.ToInt32(_snifferTraceDefaultPayload.Substring(_enableByteIndex, 2), 16);
                ecm.strDbgLevels = sbMask.ToString().Trim();

                MAX_PRG_MODULE = ModuleNames.Length;

                node = SCDoc.SelectSingleNode("/MEISnifferConfig/ConfigFilePath");
                _configFilePath = node.InnerText.ToString().Trim();

                
                // A non-empty ConfigFilePath changes where the form saves on close and what it
                // loads next time; an empty one is filled with the current restore path.
                if (!string.IsNullOrEmpty(_configFilePath))
                {
                    SnifferTraceCtrlRestoredFilePath = _configFilePath;
                }
                else
                {
                    _configFilePath = SnifferTraceCtrlRestoredFilePath;
                }

                node = SCDoc.SelectSingleNode("/MEISnifferConfig/DictionaryFilePath");
                _dictionaryFilePath = node.InnerText.ToString().Trim();
                
                retVal = true;
            }
            catch (Exception e)
            {
                string exceptionMsg = "frmCommSnifferTrace() + LoadSnifferTraceCtrlDataSettings()\r\r" + e.ToString();
                MessageBox.Show(exceptionMsg);
            }

            return retVal;
        }

        /// <summary>
        /// Reverses the order of two-digit byte pairs: "12345678" becomes "78563412". Odd-length
        /// input makes the last Substring throw.
        /// </summary>
        private string reverseBytes(string hexStr)
        {
            string retHexStr = string.Empty;

            for (int i = 0; i < hexStr.Length; i += 2)
            {
                retHexStr = hexStr.Substring(i, 2) + retHexStr;
            }
            return retHexStr;
        }

        /// <summary>
        /// For each module, turns the word back into most-significant-first order, parses it,
        /// shifts out bit 0, and ticks column j+2 for each set bit j. Example: "02000000" becomes
        /// "00000002", which is 2, then 1, so only "Bit 1" (column 2) is ticked. It only sets true,
        /// so the caller must clear the grid first.
        /// </summary>
        private void RestoreCheckBoxStates(SnifferTraceCtrlMsgStruct ecm, DataGridView dgv)
        {
            int i, j;
            uint q;
            uint r;

            string[] str = ecm.strDbgLevels.Split(new char[] { ' ' });

            for (i = 0; i < MAX_PRG_MODULE; i++)
            {
                q = Convert.ToUInt32(reverseBytes(str[i]), 16);
                q = q >> 1;

                for (j = 0; j < MODULEID_MASK_BYTES; j++)
                {
                    r = ((q) >> j) & 0x00000001;

                    if (r > 0)
                    {
                        dgv.Rows[i+1].Cells[j+2].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Toggle cells: the top-left cell flips the whole grid, row 0 flips a column, and column 1
        /// flips a row. A cell that now holds true clears its set; otherwise the set is ticked.
        /// Clicks on names or on a module's bit cells do nothing here.
        /// </summary>
        private void SetStateOfRowsAndColumns(int colIndex, int rowIndex)
        {
            if ((colIndex < 1) || (rowIndex < 0))
            {
                return;
            }
            if ((colIndex >= dataGridView1.Columns.Count) || (rowIndex >= dataGridView1.Rows.Count))
            {
                return;
            }

            if ((colIndex == 1) && (rowIndex == 0))
            {
                // Toggle all the boxes
                if (dataGridView1.Rows[0].Cells[1].Value.Equals(true))
                {
                    SetAllCheckBoxesToAValue(dataGridView1, false);
                }
                else
                {
                    SetAllCheckBoxesToAValue(dataGridView1, true);
                }
            }
            else if (rowIndex == 0)
            {
                // Toggle a column...
                if (dataGridView1.Rows[rowIndex].Cells[colIndex].Value.Equals(true))
                {
                    SetAllCheckBoxesInAColumnToValue(dataGridView1, colIndex, false);
                }
                else
                {
                    // Example: a click in row 0, column 5 ticks "Bit 4" for every row.
                    SetAllCheckBoxesInAColumnToValue(dataGridView1, colIndex, true);
                }
            }
            else if (colIndex == 1)
            {
                // Toggle a row....
                if (dataGridView1.Rows[rowIndex].Cells[colIndex].Value.Equals(true))
                {
                    SetAllCheckBoxesInARowToValue(dataGridView1, rowIndex, false);
                }
                else
                {
                    SetAllCheckBoxesInARowToValue(dataGridView1, rowIndex, true);
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            SetStateOfRowsAndColumns(colIndex, rowIndex);
        }

        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            // A double-click takes the same path as a single click.
            SetStateOfRowsAndColumns(colIndex, rowIndex);
        }

        /// <summary>
        /// Does nothing without a communication manager; otherwise builds the payload from the grid
        /// and sends it as a framed hex string.
        /// </summary>
        private void SetButton_Click(object sender, EventArgs e)
        {
            if (CommWindow == null)
            {
                return;
            }

            string msgOut = string.Empty;
            try
            {
                comm.CMC.TxCurrentTransmissionType = comm.TxCurrentTransmissionType;

                try
                {
                    ConvertCheckBoxesToSnifferTraceCtrlMsgStruct(dataGridView1, ref snifferTraceCtrlMsg);

                    // The header is the hex before the enable byte, strP1 the digits between the
                    // enable byte and the mask block, and the tail everything after
                    // ModuleNames.Length words of 8 digits.
                    string strPayloadHeader = _snifferTraceDefaultPayload.Substring(0, _enableByteIndex);

                    string strP1 = _snifferTraceDefaultPayload.Substring(_enableByteIndex + 2, _traceMaskStartIndex - _enableByteIndex - 2);

    
                    string strPayloadTail = _snifferTraceDefaultPayload.Substring(_traceMaskStartIndex + ModuleNames.Length * 8);

                    // Prefixes byte 46, forces the enable byte to 01, and puts the grid's masks in
                    // place of the old block of the same length.
                    string strPayload = "46"
                                + strPayloadHeader
                                + "01"
                                + strP1
                                + snifferTraceCtrlMsg.strDbgLevels
                                + strPayloadTail;

                    // Stored without the leading 46 so that the saved payload and its offsets
                    // still line up on the next load.
                    _snifferTraceDefaultPayload = strPayload.Substring(2);

                    // The length field counts bytes: a 40-digit strPayload is 20 bytes, written
                    // "0014".
                    msgOut = "DEA200" + (strPayload.Length / 2).ToString("X").PadLeft(4, '0') + strPayload;
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.ToString());
                }


                // Outer frame: A0A2, the byte length of msgOut as four hex digits, msgOut, the
                // checksum from g_Protocols, then B0B3. Example: msgOut of 50 digits (6+4+40)
                // gives "0019".
                string sndString = "A0A2"
                         + (msgOut.Length/2).ToString("X").PadLeft(4, '0')
                         + msgOut
                         + SolraRel.General.clsGlobal.g_Protocols.GetChecksum(msgOut, true)
                         + "B0B3";

                SolraRel.General.clsGlobal.g_objfrmMDIMain.SetClsGlobalPerformOnAll();
                // When the flag is set, the frame goes to every port manager whose source device
                // is open, and the flag is then reset so the next Set targets one port.
                if (SolraRel.General.clsGlobal.PerformOnAll)
                {
                    foreach (string key in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        SolraRel.General.PortManager portMgr = (SolraRel.General.PortManager)SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                        if (portMgr == null) continue;
                        if (portMgr.comm.IsSourceDeviceOpen())
                        {
                            portMgr.comm.WriteData(sndString);
                        }
                    }
                    SolraRel.General.clsGlobal.PerformOnAll = false;
                }
                else
                {
                    comm.WriteData(sndString);
                }

            }
            catch (Exception ee)
            {
                //The reason for this exception is because not source device is opened
                if (comm.IsSourceDeviceOpen() == false)
                {
                    MessageBox.Show("Source Device is not open", "frmCommSnifferTrace: OkButton_Click()");
                }
                else
                {
                    MessageBox.Show(ee.ToString(), "frmCommSnifferTrace: OkButton_Click()");
                }
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCommSnifferTrace_Load(object sender, EventArgs e)
        {
            // Loads from the static restore path, which an earlier load in this or another
            // instance may have redirected.
            loadConfigFile(_snifferCtrlRestoredFilePath);
        }

        /// <summary>
        /// Rebuilds the grid only when the load succeeds. Order matters: clear it, draw it, name
        /// the rows, set every check cell to bool false, then tick the restored bits.
        /// </summary>
        private void loadConfigFile(string filePath)
        { 
            if (LoadSnifferTraceCtrlDataSettings(ref snifferTraceCtrlMsg, filePath))
            {
                // Shows the argument, which stays empty when an empty path made the load fall back
                // to the restore path.
                textBox_configFilePath.Text = filePath;
                textBox_dictionaryFilePath.Text = _dictionaryFilePath;

                dataGridView1.Columns.Clear();
                dataGridView1.Rows.Clear();

                DrawSnifferTraceControl(dataGridView1);

                AddRowNamesToSnifferTraceControl(dataGridView1);

                SetAllCheckBoxesToAValue(dataGridView1, false);

                RestoreCheckBoxStates(snifferTraceCtrlMsg, dataGridView1);
            }
        }
        private void frmCommSnifferTrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves on every close, Cancel included.
            SaveSnifferTraceCtrlDataSettings(snifferTraceCtrlMsg);
        }

        private void button_browseConfigFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "File Locator";
            dlg.InitialDirectory = SolraRel.General.clsGlobal.InstalledDirectory + "\\Config";
            dlg.Filter = "XML (*.xml)|*.xml|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only fills the text box; the Load button reads it.
                textBox_configFilePath.Text = dlg.FileName;
            }
        }

        private void button_browseDictFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "File Locator";
            dlg.InitialDirectory = SolraRel.General.clsGlobal.InstalledDirectory + "\\Config";
            dlg.Filter = "Dictionary (*.dict)|*.dict|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_dictionaryFilePath.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// Fills the manager's dictionary from its file path. It does nothing without a manager or
        /// a path, and shows a message on a read error.
        /// </summary>
        private void loadSnifferDictionaryFile()
        {
            if (CommWindow == null)
                return;
            if (string.IsNullOrEmpty(CommWindow.SnifferDictionaryFilePath))
                return;
            
            StreamReader sr = null;
            try
            {
            // The reader opens before the dictionary is cleared, so a missing file keeps the old
            // entries.
            sr = new StreamReader(CommWindow.SnifferDictionaryFilePath);

            string line = string.Empty;
            if (CommWindow.SnifferDictionary == null)
            {
                CommWindow.SnifferDictionary = new Dictionary<uint, string>();
            }
            else
            {
                CommWindow.SnifferDictionary.Clear();
            }
            while ((line = sr.ReadLine()) != null)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    line = line.Trim();
                    line = line.TrimEnd(new char[] { '\r', '\n' });
                    // Removes the literal two-character sequence backslash-n, not line breaks.
                    line = line.Replace("\\n", "") ;
                    string[] strArray = line.Split(new char[] { ' ' }, 2);
                    
                    if (strArray.Length > 1)
                    {
                        try
                        {
                            // Drops the first two characters and parses the rest as hex: "0x1A2B
                            // Ready" gives key 6699 and value "Ready". An unparsable or duplicate
                            // key throws and the line is skipped, so the first entry for a key
                            // wins.
                            uint key = Convert.ToUInt32(strArray[0].Substring(2), 16);
                            CommWindow.SnifferDictionary.Add(key, strArray[1]);
                        }
                        catch { }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        private void button_loadDictFile_Click(object sender, EventArgs e)
        {
            // The path is kept for saving even without a manager. An empty path drops the
            // dictionary, and the raw-data flag is applied only when a manager is set.
            _dictionaryFilePath = textBox_dictionaryFilePath.Text;

            if (CommWindow == null)
                return;
            
            CommWindow.SnifferDictionaryFilePath = textBox_dictionaryFilePath.Text;

            if (string.IsNullOrEmpty(CommWindow.SnifferDictionaryFilePath))
            {
                CommWindow.SnifferDictionary = null;
            }
            else
            {
                loadSnifferDictionaryFile();
            }

            comm.IncludeSnifferTraceRawData = checkBox_includeRawData.Checked;
        }

        private void button_loadDefault_Click(object sender, EventArgs e)
        {
            // Loads the default file from the Config folder under clsGlobal.InstalledDirectory.
            loadConfigFile(SolraRel.General.clsGlobal.InstalledDirectory + "\\Config\\SnifferTraceControlDefault.xml");
        }

        private void button_loadConfigFile_Click(object sender, EventArgs e)
        {
            loadConfigFile(textBox_configFilePath.Text);
        }
    }
}
