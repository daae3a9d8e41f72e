/*
 * Loads Wi-Fi access point assistance rows into dataGridView1, either from one of three file
 * formats or from tile downloads. It also lets the user export or clear those rows and send them
 * out over open OSP ports as raw messages. Each loader parses lines into the private sequence and
 * reference fields, then writes rows in the 15-column layout that SetWiFiAssistResponseHandler
 * reads back by column position. The third format can instead download tiles for the box in
 * dataGridView2, run a decrypt tool on each tile and pass the resulting CSV to
 * readNavizonDecryptedFile. The send and poll handlers pick ports the same way: "All" means every
 * open, non-playback OSP port; any other choice means that one named port.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.Analysis;

namespace SolraRel.GUI
{
    public partial class frmSetWiFiAssistData : Form
    {
        /// <summary>
        /// _seqNo and the sequence, scale and AP-count fields below are scratch state shared across
        /// methods. Loaders set them per line or per file, updateDataGridView1 copies them into
        /// rows, and SetWiFiAssistResponseHandler overwrites _seqNo while it reads the grid.
        /// </summary>
        private int _seqNo;
        private int _EndSeqNo;
        private int _scaleUnit;
        private int _numAPs;
        /// <summary>
        /// Reference coordinates stay strings because they are copied verbatim into grid cells;
        /// each loader resets them to empty before parsing.
        /// </summary>
        private string _refLat = string.Empty;
        private string _refLon = string.Empty;
        private string _refAlt = string.Empty;
        /// <summary>
        /// Set by the Abort Load button; each loader checks it once per line and clears it again
        /// after its read loop ends.
        /// </summary>
        private bool _abort = false;
        /// <summary>
        /// Box corners parsed from ref-point grid rows 0 to 3 just before a tile download.
        /// </summary>
        private double _p1Lat;
        private double _p1Lon;
        private double _p2Lat;
        private double _p2Lon;
        /// <summary>
        /// Holds one comma-joined string per AP for the line being parsed; updateDataGridView1
        /// turns each into a row and then empties it.
        /// </summary>
        private ArrayList _assistDataArray = new ArrayList();
        /// <summary>
        /// Folder for downloaded tile files and their decrypted CSV copies; queryBtn_Click creates
        /// it when it is missing.
        /// </summary>
        private string _downloadPath = clsGlobal.InstalledDirectory + "\\Data";
        /// <summary>
        /// Key sent with every tile download. The text box shows it on load, but the field changes
        /// only when Enter is pressed in that box, so typed text without Enter is not used.
        /// </summary>
        public String LicenseKey = "0000-0000-0000-0000-0000-0000";

        public frmSetWiFiAssistData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only copies the chosen path into filePathTxtBox when the dialog returns OK; nothing is
        /// loaded until the Load button is pressed.
        /// </summary>
        private void filePathBrowserBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ref_file_dlg = new OpenFileDialog();
            ref_file_dlg.FileName = "APsTile";
            ref_file_dlg.DefaultExt = ".csv";
            ref_file_dlg.Filter = "CSV (.csv)|*.csv|All files (.*)|*.*";
            
            // Show the dialog and get result.
            if (ref_file_dlg.ShowDialog() == DialogResult.OK) 
            {
                filePathTxtBox.Text = ref_file_dlg.FileName;
            }
        }

        /// <summary>
        /// Builds one raw OSP payload from the grid rows and writes it to the chosen port, or to
        /// every open OSP port when "All" is chosen. Rows are grouped by SeqNo. The first row of a
        /// group adds a header block plus its AP fields, later rows add only AP fields, and each
        /// finished group is converted to raw before the next group starts.
        /// </summary>
        private void SetWiFiAssistResponseHandler()
        {
            CommunicationManager cm = null;
            PortManager objPM = null;
            bool bMultiPort = false;

            // An empty port choice is reported and nothing is built or sent.
            if (availablePortsComboBox.Text == string.Empty)
            {
                MessageBox.Show("RX Port is empty -- Please select a port!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (availablePortsComboBox.Text == "All")
            {
                // With "All", the first open OSP port found becomes cm only so that the build
                // below runs; the send loop later writes to each matching port.
                foreach (String strPortKey in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    if (strPortKey != clsGlobal.FilePlayBackPortName)
                    {
                        objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[strPortKey];
                        if (objPM != null && objPM.comm != null && objPM.comm.MessageProtocol == "OSP" && objPM.comm.IsSourceDeviceOpen())
                        {
                            cm = objPM.comm;
                            bMultiPort = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // A named port is used only if its device is open; its message protocol is not
                // checked on this path.
                objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[availablePortsComboBox.Text];
                if (objPM != null && objPM.comm != null && objPM.comm.IsSourceDeviceOpen())
                    cm = objPM.comm;
            }

            if (cm != null)
            {
                cm.CMC.TxCurrentTransmissionType = cm.TxCurrentTransmissionType;

                string strOSPMsgName = "Wi-Fi Assistance Response APs";

                StringBuilder strFields = new StringBuilder();
                StringBuilder strRaw = new StringBuilder();
                // Starting at -1 makes the first row open a new group unless its SeqNo is itself
                // -1.
                int prevSeqNo = -1;
                string strWiFiHeader = string.Empty;
                string strWiFiData = string.Empty;

                int index = 0;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    try
                    {
                        // The loop stops at the first row whose SeqNo cell is empty or not an
                        // integer, such as the grid's blank new-row placeholder at the end.
                        _seqNo = Convert.ToInt32(dataGridView1.Rows[i].Cells[0].Value.ToString());
                    }
                    catch
                    {
                        break;
                    }

                    // A change of SeqNo flushes the previous group through ConvertFieldsToRaw,
                    // with the trailing comma trimmed, before the next header begins.
                    if (prevSeqNo != _seqNo)
                    {
                        prevSeqNo = _seqNo;
                        index = 0;

                        if (strFields.Length > 0)
                        {
                            strWiFiHeader = strFields.ToString().TrimEnd(',');
                            strRaw.Append(clsGlobal.g_Protocols.ConvertFieldsToRaw(strWiFiHeader, strOSPMsgName, "OSP"));
                            strFields.Remove(0, strFields.Length);
                        }

                        // Header order: 222 and 128, SeqNo (column 0), End Seq No (column 1), a
                        // fixed 0 in place of Action Type, Scale Unit (column 3), a fixed 1, then
                        // Ref Lat, Ref Lon, Ref Alt and # APs in Seq (columns 4 to 7). index ends
                        // at 8, the BSSID column.
                        strFields.Append("222,128,");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",0,"); // force use default for now
                        index++; // Skip Actiontype
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",1,");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",");
                        strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                        strFields.Append(",");
                    }
                    else
                    {
                        // Later rows of the same SeqNo skip the header columns and start at BSSID.
                        index = 8;
                    }

                    // Appends seven AP columns per row, BSSID through Rel Alt (columns 8 to 14).
                    int length = 7;
                    for (int j = 0; j < length; j++)
                    {
                        // Convert MAC String to integer
                        if (j == 0)
                        {
                            try
                            {
                                // index++ runs before the cell value is read, so a bad BSSID still
                                // moves on to the next column and the rest stay aligned. Any
                                // octets appended before the failure remain in the fields.
                                string[] octs = dataGridView1.Rows[i].Cells[index++].Value.ToString().Split(':');
                                for (int k = 0; k < octs.Length; k++)
                                {
                                    // Each colon-separated octet is parsed as hex and written in
                                    // decimal: "12:34:56:78:9A:BC" becomes 18,52,86,120,154,188.
                                    strFields.Append(Convert.ToByte(octs[k], 16));
                                    strFields.Append(",");
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            strFields.Append(dataGridView1.Rows[i].Cells[index++].Value);
                            strFields.Append(",");
                        }
                    }
                }
                // The last group is not flushed inside the loop, so it is converted here. All
                // groups are concatenated into strWiFiData and sent with one WriteData call per
                // port.
                strWiFiHeader = strFields.ToString().TrimEnd(',');
                strRaw.Append(clsGlobal.g_Protocols.ConvertFieldsToRaw(strWiFiHeader, strOSPMsgName, "OSP"));
                strWiFiData = strRaw.ToString();

                if (bMultiPort)
                {
                    // Same filter as the selection above, so every open, non-playback OSP port
                    // receives the same payload.
                    foreach (string strPort in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        if (strPort != clsGlobal.FilePlayBackPortName)
                        {
                            objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[strPort];
                            if (objPM != null && objPM.comm != null && objPM.comm.MessageProtocol == "OSP" && objPM.comm.IsSourceDeviceOpen())
                            {
                                objPM.comm.WriteData(strWiFiData);
                            }
                        }
                    }
                }
                else
                {
                    cm.WriteData(strWiFiData);
                }

                strFields.Remove(0, strFields.Length);
                strRaw.Remove(0, strRaw.Length);
            }
        }

        private void setBtn_Click(object sender, EventArgs e)
        {
            SetWiFiAssistResponseHandler();
        }

        /// <summary>
        /// Fills the ref-point grid with defaults, selects the first format and lists the ports.
        /// </summary>
        private void frmSetWiFiAssistData_Load(object sender, EventArgs e)
        {
            int index = 0;
            string[] refPointsIdx = {"P1 Lat(deg)","P1 Lon(deg)","P2 Lat(deg)","P2 Lon(deg)"};
            string[] refPoints = {"37.4164298218924", "-121.89609755658", "37.4172713264781", "-121.89843121336" }; // Default

            // Row 0 is the grid's new-row placeholder. Rows.Add inserts each later row ahead of
            // it, so after the loop rows 0 to 3 read P1 Lat, P1 Lon, P2 Lat, P2 Lon, the order
            // queryBtn_Click reads them in.
            dataGridView2.Rows[0].HeaderCell.Value = refPointsIdx[3];
            dataGridView2.Rows[0].Cells[0].Value = refPoints[3];

            for (int i = 0; i < 3; i++)
            {
                index = dataGridView2.Rows.Add();
                dataGridView2.Rows[index].HeaderCell.Value = refPointsIdx[index];
                dataGridView2.Rows[index].Cells[0].Value = refPoints[index];
            }

            // Selecting index 0 raises SelectedIndexChanged, which already disables the server
            // controls; the lines below set the same initial state.
            fileFormatComboBox.SelectedIndex = 0;
            fromServerChkBox.Enabled = false;
            dataGridView2.Enabled = false;
            licenseKeyTxtBox.Enabled = false;
            licenseKeyTxtBox.Text = LicenseKey;

            // Populate ports available
            availablePortsComboBox.Items.Add("All");
            // After "All", one name is added per port manager whose comm exists, skipping the file
            // playback port. The send and poll handlers look the chosen text up as a key of
            // PortManagerHash.
            PortManager objPM;
            foreach (string strPortKey in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
            {
                if (strPortKey != clsGlobal.FilePlayBackPortName)
                {
                    objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[strPortKey];
                    if (objPM != null && objPM.comm != null)
                    {
                        availablePortsComboBox.Items.Add(objPM.comm.PortName);
                    }
                }
            }
        }

        /// <summary>
        /// Only the third format (index 2) enables the server checkbox, ref-point grid and key box.
        /// Switching away also unchecks the server box, so Load cannot take the download path with
        /// another format.
        /// </summary>
        private void fileFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When Navizon select, activate server fetch options
            if (fileFormatComboBox.SelectedIndex == 2) // Navizon
            {
                fromServerChkBox.Enabled = true;
                dataGridView2.Enabled = true;
                licenseKeyTxtBox.Enabled = true;
            }
            else
            {
                fromServerChkBox.Enabled = false;
                fromServerChkBox.Checked = false;
                dataGridView2.Enabled = false;
                licenseKeyTxtBox.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the loaded rows and the per-line AP buffer; the progress bar and reference fields
        /// are left as they are.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            _assistDataArray.Clear();
        }

        /// <summary>
        /// Dispatches on the format text. The first two loaders return silently on an empty path,
        /// while the third format checks the path here and reports an empty or missing file.
        /// </summary>
        private void queryBtn_Click(object sender, EventArgs e)
        {
            switch (fileFormatComboBox.Text)
            {
                case "Matlab Test Vector (CSV)":
                    readMatLabVectorFile(filePathTxtBox.Text);
                    break;
                case "SolraRel":
                    readSolraRelVectorFile(filePathTxtBox.Text);
                    break;
                case "Navizon":
                {
                    if (fromServerChkBox.Checked)
                    {
                        if (!Directory.Exists(_downloadPath))
                        {
                            Directory.CreateDirectory(_downloadPath);
                        }

                        try
                        {
                            // Any parse or download failure is swallowed by the empty catch below,
                            // so a bad ref-point value or a failed request shows no message.
                            _p1Lat = Convert.ToDouble(dataGridView2.Rows[0].Cells[0].Value.ToString());
                            _p1Lon = Convert.ToDouble(dataGridView2.Rows[1].Cells[0].Value.ToString());
                            _p2Lat = Convert.ToDouble(dataGridView2.Rows[2].Cells[0].Value.ToString());
                            _p2Lon = Convert.ToDouble(dataGridView2.Rows[3].Cells[0].Value.ToString());

                            this.Cursor = Cursors.WaitCursor;

                            extractWiFiLocations(_p1Lat, _p1Lon, _p2Lat, _p2Lon);
                            this.Cursor = Cursors.Default;
                        }
                        catch
                        { }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(filePathTxtBox.Text))
                        {
                            MessageBox.Show("Error: file path empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (!File.Exists(filePathTxtBox.Text))
                        {
                            MessageBox.Show("Error: file path not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Only reached after the path was checked as present, so the loader's own
                        // checks pass.
                        readNavizonDecryptedFile(filePathTxtBox.Text);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Writes a header line, then every grid row with each cell followed by a comma; the last
        /// comma of a row is replaced by CR LF. Rows are buffered in sb and written in one
        /// WriteLine. Null cells add only their comma.
        /// </summary>
        private void exportBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog csv_file = new SaveFileDialog();
            csv_file.DefaultExt = "CSV";
            csv_file.Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*";

            DialogResult result = csv_file.ShowDialog();
            if (result != DialogResult.OK)
                return;
            
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(csv_file.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            sw.WriteLine("SeqNo,EndSeqNo,Action Type,Ref Lat,Ref Lon,Ref Alt,# APs in Seq,BSSID,Relative North,Relative East,Uncertainty,Relative Alt,Relative Power");

            StringBuilder sb = new StringBuilder();

            int j = 0;
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    for (j = 0; j < dataGridView1.Rows[i].Cells.Count; j++)
                    {
                        sb.Append(dataGridView1.Rows[i].Cells[j].Value);
                        sb.Append(",");
                    }
                    // Example: cells 1, 2, 3 give "1,2,3," and then "1,2,3\r\n".
                    sb.Replace(",", "\r\n", sb.Length - 1, 1);
                }
                sw.WriteLine(sb.ToString());
                sw.Close();
            }
            catch
            {
                // On a write failure the file is closed with whatever was already written, and no
                // message is shown.
                if(sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Turns each buffered AP string into a row. The first eight cells hold the current line's
        /// shared values, and the AP fields fill the remaining cells in order.
        /// </summary>
        private void updateDataGridView1()
        {
            try
            {
                int length = _assistDataArray.Count;
                for (int i = 0; i < length; i++)
                {
                    int idx = dataGridView1.Rows.Add();
                    int j = 0;
                    string[] items = _assistDataArray[i].ToString().Split(',');

                    // Row headers count 1, 2, ... within this batch only.
                    dataGridView1.Rows[idx].HeaderCell.Value = (i + 1).ToString();
                    dataGridView1.Rows[idx].Cells[j++].Value = _seqNo;
                    dataGridView1.Rows[idx].Cells[j++].Value = _EndSeqNo;
                    // Action Type is always written as 0, matching the fixed 0 sent in its place.
                    dataGridView1.Rows[idx].Cells[j++].Value = 0; // force default
                    dataGridView1.Rows[idx].Cells[j++].Value = _scaleUnit;
                    dataGridView1.Rows[idx].Cells[j++].Value = _refLat;
                    dataGridView1.Rows[idx].Cells[j++].Value = _refLon;
                    dataGridView1.Rows[idx].Cells[j++].Value = _refAlt;
                    dataGridView1.Rows[idx].Cells[j++].Value = _numAPs;
                    
                    // Each buffered string has seven fields, which fill columns 8 to 14. A longer
                    // string would run past the last column, and the empty catch would then end
                    // the batch before the buffer is cleared.
                    for(int k = 0; k < items.Length; k++)
                    {
                        dataGridView1.Rows[idx].Cells[j++].Value = items[k];
                    }
                }
                _assistDataArray.Clear();
            }
            catch
            {}
        }

        /// <summary>
        /// Reads the first (CSV test vector) format. The first line is skipped as a header. Every
        /// later line with more than 10 fields yields one shared reference block plus _numAPs AP
        /// blocks of 9 fields each, starting at field 10.
        /// </summary>
        private void readMatLabVectorFile(string fpath)
        {
            if(fpath == null || fpath == string.Empty)
            {
                return;
            }

            if (!File.Exists(fpath))
            {
                MessageBox.Show("File not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Progress is estimated in bytes, counting each line's length plus 2 for the line
            // break, against the file size from FileInfo.
            FileInfo fi = new FileInfo(fpath);
            double fileSize = fi.Length;
            // Starting at 101 makes the first data line update the bar; after that it updates
            // every 101 lines.
            int progressCount = 101;
            double progress = 0;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(fpath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string line;
            try
            {
                // An empty or header-only file makes line.Length throw here; the outer catch
                // absorbs it, and the reader is still closed below.
                line = sr.ReadLine();
                progress = progress + line.Length + 2;
                line = sr.ReadLine();
                progress = progress + line.Length + 2;
                while (line != null)
                {
                    if (_abort)
                        break;
                    progress = progress + line.Length + 2;
                    
                    progressCount++;
                    if(progressCount > 100)
                    {
                        // The byte estimate can exceed the file size, for example with
                        // single-character line breaks, so percent is capped at 100. BeginInvoke
                        // queues the bar update on the UI thread.
                        int percent = (int)(progress / fileSize * 100);
                        if (percent > 100)
                            percent = 100;
                        progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = percent; }));
                        progressCount = 0;
                    }

                    string[] items = line.Split(',');

                    int index = 0;
                    int length = 10;
                    _refLat = string.Empty;
                    _refLon = string.Empty;
                    _refAlt = string.Empty;

                    if (items.Length > 10)
                    {
                        
                        try
                        {
                            // Fields 2 to 4 give the reference, field 6 the AP count, field 7 the
                            // sequence number, and field 8 a value from which End Seq No is
                            // derived.
                            _refLat = items[2];
                            _refLon = items[3];
                            _refAlt = items[4];
                            _numAPs = Convert.ToInt32(items[6]);
                            _seqNo = Convert.ToInt32(items[7]);
                            index = Convert.ToInt32(items[8]);

                            // A value of 1 sets both SeqNo and End Seq No to 0. Otherwise End Seq
                            // No is one less than the value, so 3 gives 2, while SeqNo keeps field
                            // 7.
                            if (index == 1)
                            {
                                _seqNo = 0;
                                _EndSeqNo = _seqNo;
                            }
                            else
                            {
                                _EndSeqNo = index - 1;
                            }

                            for (int i = 0; i < _numAPs; i++)
                            {
                                try
                                {
                                    // Three 16-bit fields form the MAC: 4660, 22136 and 39612
                                    // format as 1234, 5678 and 9ABC, which is split into
                                    // 12:34:56:78:9A:BC. A field above 65535 or a non-numeric
                                    // field throws, and that AP is skipped.
                                    string sMac = string.Format("{0:X4}{1:X4}{2:X4}", Convert.ToUInt16(items[length]), Convert.ToUInt16(items[length + 1]), Convert.ToUInt16(items[length + 2]));

                                    sMac = string.Format("{0}:{1}:{2}:{3}:{4}:{5}",
                                        sMac.Substring(0,2),
                                        sMac.Substring(2,2),
                                        sMac.Substring(4,2),
                                        sMac.Substring(6,2),
                                        sMac.Substring(8,2),
                                        sMac.Substring(10,2));
                                    
                                    // The seven values follow the grid order: BSSID, Channel (0),
                                    // Relative Power, Relative North, Relative East, Uncertainty
                                    // and Rel Alt. The last five come from block offsets 7, 3, 4,
                                    // 6 and 5.
                                    string strData = string.Format("{0},0,{1},{2},{3},{4},{5}",
                                        sMac,
                                        items[length + 7],
                                        items[length + 3],
                                        items[length + 4],
                                        items[length + 6],
                                        items[length + 5]);

                                    _assistDataArray.Add(strData);
                                }
                                catch
                                { }
                                // Each AP block is 9 fields wide, so blocks start at fields 10,
                                // 19, 28 and so on; offset 8 of a block is not read.
                                length = length + 9;
                            }
                        }
                        catch
                        {
                            // Non-integer values in fields 6 to 8 land here. No AP has been
                            // buffered yet at that point, so the call below adds no rows for this
                            // line.
                            _numAPs = 0;
                            _seqNo = 0;
                        }
                    }

                    // Called for every line, including short ones; with an empty buffer it adds
                    // nothing.
                    updateDataGridView1();
                    line = sr.ReadLine();
                }
                _abort = false;
            }
            catch
            {}

            if (sr != null)
                sr.Close();

            _assistDataArray.Clear();
            // The bar is forced to 100 only when the byte estimate reached the file size, which an
            // early abort prevents.
            if(fileSize <= progress)
                progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = 100; }));
        }

        /// <summary>
        /// Reads the second format, the same 15-column layout the export writes. The first line is
        /// skipped, and each line with more than 12 fields is copied cell by cell into a new row.
        /// </summary>
        private void readSolraRelVectorFile(string fpath)
        {
            if(fpath == null || fpath == string.Empty)
            {
                return;
            }

            if (!File.Exists(fpath))
            {
                MessageBox.Show("File not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FileInfo fi = new FileInfo(fpath);
            double fileSize = fi.Length;
            int progressCount = 101;
            double progress = 0;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(fpath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string line;

            try
            {
                line = sr.ReadLine();
                progress = progress + line.Length + 2;
                line = sr.ReadLine();
                progress = progress + line.Length + 2;

                int rowCount = 0;
                int prevSeqNo = -1;
                while (line != null)
                {
                    if (_abort)
                        break;
                    progress = progress + line.Length + 2;

                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)(progress / fileSize * 100);
                        if (percent > 100)
                            percent = 100;
                        progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = percent; }));
                        progressCount = 0;
                    }

                    string[] items = line.Split(',');

                    _refLat = string.Empty;
                    _refLon = string.Empty;
                    _refAlt = string.Empty;

                    if (items.Length > 12)
                    {

                        try
                        {
                            // Only the first seven fields are parsed. A non-integer SeqNo, End Seq
                            // No or AP count skips the line before any row is added.
                            _seqNo = Convert.ToInt32(items[0]);
                            _EndSeqNo = Convert.ToInt32(items[1]);
                            _refLat = items[3];
                            _refLon = items[4];
                            _refAlt = items[5];
                            _numAPs = Convert.ToInt32(items[6]);
                            
                            // Row headers number rows within a SeqNo group: sequence numbers 0, 0,
                            // 1 give headers 1, 2, 1.
                            rowCount++;
                            if (prevSeqNo != _seqNo)
                            {
                                prevSeqNo = _seqNo;
                                rowCount = 1;
                            }

                            int idx = dataGridView1.Rows.Add();
                            dataGridView1.Rows[idx].HeaderCell.Value = rowCount.ToString();

                            // More than 15 fields throws at the sixteenth cell; the row keeps its
                            // first 15 values and reading continues with the next line.
                            for (int i = 0; i < items.Length; i++)
                            {
                                dataGridView1.Rows[idx].Cells[i].Value = items[i];
                            }
                        }
                        catch
                        {}
                    }
                    line = sr.ReadLine();
                }
                _abort = false;
            }
            catch
            { }

            if (sr != null)
                sr.Close();

            _assistDataArray.Clear();
            if (fileSize <= progress)
                progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = 100; }));
        }

        private void readNavizonSQLiteFile(string fpath)
        {

        }

        /// <summary>
        /// Reads a decrypted tile CSV (field 0 the MAC, fields 1 and 2 the coordinates) after
        /// skipping its first line. All lines are collected first. The median scaled latitude and
        /// longitude then become the reference point, and the lines are split into groups of up to
        /// 128 APs, each row getting north and east offsets from that reference.
        /// </summary>
        private void readNavizonDecryptedFile(string fpath)
        {
            if (fpath == null || fpath == string.Empty)
            {
                return;
            }

            if (!File.Exists(fpath))
            {
                MessageBox.Show("File not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FileInfo fi = new FileInfo(fpath);
            double fileSize = fi.Length;
            int progressCount = 101;
            double progress = 0;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(fpath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string line;

            try
            {
                line = sr.ReadLine();
                progress = progress + line.Length + 2;
                line = sr.ReadLine();
                progress = progress + line.Length + 2;

                int rowCount = 0;
                int prevSeqNo = -1;
                List<string> lines = new List<string>();
                _refLat = string.Empty;
                _refLon = string.Empty;
                _refAlt = string.Empty;

                while (line != null)
                {
                    if (_abort)
                        break;
                    progress = progress + line.Length + 2;

                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)(progress / fileSize * 100);
                        if (percent > 100)
                            percent = 100;

                        progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = percent; }));
                        progressCount = 0;
                    }

                    string[] items = line.Split(',');

                    // Lines of four characters or fewer are dropped; items is not used in this
                    // loop.
                    if (line.Length > 4)
                    {
                        lines.Add(line);
                    }
                    line = sr.ReadLine();
                }

                _abort = false;

                int remain = 0;
                double minLat = 0;
                double minLon = 0;
                Stats statsLat = new Stats();
                Stats statsLon = new Stats();

                foreach (string str in lines)
                {
                    try
                    {
                        // Each coordinate is multiplied by 1.1930464e+07 and rounded, so 0.5
                        // becomes 5965232. Unparsable lines are left out of the medians but stay
                        // in the list.
                        statsLat.InsertSample(Math.Round(Convert.ToDouble(str.Split(',')[1]) * 1.1930464e+07));
                        statsLon.InsertSample(Math.Round(Convert.ToDouble(str.Split(',')[2]) * 1.1930464e+07));
                    }
                    catch
                    {}
                }

                if (lines.Count > 0)
                {
                    // More than 128 lines are split into groups of 128. For example, 300 lines
                    // give End Seq No 2 and remain 44, so sequences 0 and 1 hold 128 APs each and
                    // sequence 2 holds 44. Up to 128 lines form one group with SeqNo and End Seq
                    // No both 0.
                    if (lines.Count > 128)
                    {
                        _numAPs = 128;
                        _seqNo = 0;
                        int result = Math.DivRem(lines.Count, _numAPs, out remain);
                        _EndSeqNo = result;
                    }
                    else
                    {
                        _numAPs = lines.Count;
                        _seqNo = 0;
                        _EndSeqNo = _seqNo;
                    }

                    // The medians, not minimums, become the reference; each is truncated to int
                    // for the reference strings.
                    minLat = statsLat.Stats_Median(-9999);
                    minLon = statsLon.Stats_Median(-9999);

                    _scaleUnit = 0;
                    _refLat = string.Format("{0:D}", (int) minLat);
                    _refLon = string.Format("{0:D}", (int) minLon);
                    _refAlt = "0";
                }

                statsLat.Clear();
                statsLon.Clear();

                // With no lines, both medians stay 0 and the reference strings stay empty.
                double[] refLLA = new double[3] { minLat, minLon, 0 };
                double[] xyzAP_m = new double[3] { 0, 0, 0 };
                double[] LLA_AP = new double[3] { 0, 0, 0 };
                
                foreach (string item in lines)
                {
                    try
                    {
                        // After every 128 rows, rowCount passes _numAPs and SeqNo moves on.
                        // Reaching End Seq No switches _numAPs to remain for the last group, and
                        // the prevSeqNo check below restarts the header count at 1.
                        rowCount++;
                        if (rowCount > _numAPs)
                        {
                            _seqNo++;

                            if (_seqNo == _EndSeqNo)
                            {
                                _numAPs = remain;
                            }
                        }

                        if (prevSeqNo != _seqNo)
                        {
                            prevSeqNo = _seqNo;
                            rowCount = 1;
                        }

                        string[] items = item.Split(',');
                        // Data Row
                        int idx = dataGridView1.Rows.Add();
                        dataGridView1.Rows[idx].HeaderCell.Value = rowCount.ToString();

                        int index = 0;
                        dataGridView1.Rows[idx].Cells[index++].Value = _seqNo.ToString();
                        dataGridView1.Rows[idx].Cells[index++].Value = _EndSeqNo.ToString();
                        // Action Type is written as 0, as are Channel and Relative Power below.
                        dataGridView1.Rows[idx].Cells[index++].Value = 0; // use default
                        dataGridView1.Rows[idx].Cells[index++].Value = _scaleUnit;
                        dataGridView1.Rows[idx].Cells[index++].Value = _refLat;
                        dataGridView1.Rows[idx].Cells[index++].Value = _refLon;
                        dataGridView1.Rows[idx].Cells[index++].Value = _refAlt;
                        dataGridView1.Rows[idx].Cells[index++].Value = _numAPs;
                        dataGridView1.Rows[idx].Cells[index++].Value = items[0]; // mac
                        dataGridView1.Rows[idx].Cells[index++].Value = 0;
                        dataGridView1.Rows[idx].Cells[index++].Value = 0;

                        // The AP position uses the same scaling as the medians, so both inputs to
                        // DistanceLLAToM share units. Its first two outputs, truncated to int,
                        // fill Relative North and Relative East.
                        LLA_AP[0] = Math.Round(Convert.ToDouble(item.Split(',')[1]) * 1.1930464e+07);
                        LLA_AP[1] = Math.Round(Convert.ToDouble(item.Split(',')[2]) * 1.1930464e+07);

                        GPSUtils.GPSUtilsClass.DistanceLLAToM(LLA_AP, refLLA, ref xyzAP_m);

                        dataGridView1.Rows[idx].Cells[index++].Value = ((int)xyzAP_m[0]).ToString();
                        dataGridView1.Rows[idx].Cells[index++].Value = ((int)xyzAP_m[1]).ToString();
                        dataGridView1.Rows[idx].Cells[index++].Value = 0;
                        dataGridView1.Rows[idx].Cells[index++].Value = 0;
                    }
                    catch
                    {
                        // Clearing the list inside its own foreach makes the loop's next step
                        // throw. The outer catch absorbs that, so one bad line ends the load and
                        // keeps the rows already added.
                        lines.Clear();
                    }
                }
                lines.Clear();
            }
            catch
            { }

            if (sr != null)
                sr.Close();

            _assistDataArray.Clear();
            if (fileSize <= progress)
                progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = 100; }));
        }

        /// <summary>
        /// Halves the box while its latitude span, then its longitude span, exceeds 0.01, and
        /// downloads and decodes one tile per leaf. For example, a 0.03 latitude span becomes
        /// halves of 0.015 and then quarters of 0.0075, giving four tiles. Returns true if any leaf
        /// returned true; download exceptions propagate to the caller.
        /// </summary>
        public bool extractWiFiLocations(double min_lat, double min_long, double max_lat, double max_long)
        {
            // The tile file name embeds the four corners rounded to two decimals.
            string filename = string.Format("{0}\\Tile_{1:F2}_{2:F2}_{3:F2}_{4:F2}.bin",
                _downloadPath, min_lat, min_long, max_lat, max_long);

            // long_diff holds the latitude span for this first check.
            double long_diff = Math.Abs(max_lat - min_lat);
            if (long_diff > 0.01)
            {
                bool ok = extractWiFiLocations(min_lat, min_long, min_lat + long_diff / 2, max_long);
                ok |= extractWiFiLocations(min_lat + long_diff / 2, min_long, max_lat, max_long);
                return ok;
            }

            long_diff = Math.Abs(max_long - min_long);
            if (long_diff > 0.01)
            {
                bool ok = extractWiFiLocations(min_lat, min_long, max_lat, min_long + long_diff / 2);
                ok |= extractWiFiLocations(min_lat, min_long + long_diff / 2, max_lat, max_long);
                return ok;
            }

            // Each leaf tile is decoded right after its download, so its rows are appended to the
            // grid in download order.
            string result = downloadTile(filename, min_lat, min_long, max_lat, max_long);
            if (result == null)
                return false;

            getLocationFormTile(filename);

            return true;
        }

        /// <summary>
        /// Builds the request with the URL-escaped license key and both corners, then saves the
        /// response to fileName, blocking until it completes. Network and file errors are thrown to
        /// the caller; on completion it returns string.Empty.
        /// </summary>
        private string downloadTile(string fileName, double p1lat, double p1Lon, double p2Lat, double p2Lon)
        {
            string url;

            url = string.Format("https://tileserver.navizon.com/Webapps/DevAdmin/TileServer.aspx?license_key={0}&c1={1},{2}&c2={3},{4}&format=binary",
                Uri.EscapeDataString(LicenseKey), p1lat, p1Lon, p2Lat, p2Lon);

            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadFile(url, fileName);
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Runs the decrypt tool from the WiFi folder on the tile, writing a CSV beside the tile
        /// with .bin replaced by .csv. The CSV is loaded only when the tool's output contains
        /// "Done".
        /// </summary>
        private void getLocationFormTile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            string csvfilename = filename.Replace(".bin", ".csv");

            // The process-wide current directory is switched to the tool folder for the run and
            // restored at the end.
            string currDir = System.IO.Directory.GetCurrentDirectory();
            string toolDir = SolraRel.General.clsGlobal.InstalledDirectory + "\\WiFi";
            System.IO.Directory.SetCurrentDirectory(toolDir);

            string cmdargs = string.Format("\"{0}\" \"{1}\"", filename, csvfilename);

            // Redirecting console output
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(toolDir, "navizonTileDecrypt.exe"), cmdargs);

            startInfo.RedirectStandardOutput = true;

            startInfo.UseShellExecute = false;

            startInfo.CreateNoWindow = true;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            
            proc.StartInfo = startInfo;

            proc.Start();

            // Reading standard output to the end blocks until the tool closes it, so the CSV is
            // written before it is read.
            string stdOutput = proc.StandardOutput.ReadToEnd();

            if (stdOutput.Contains("Done"))
            {
                readNavizonDecryptedFile(csvfilename);
                // The CSV path is put in filePathTxtBox so the same data can be loaded again from
                // the file without downloading.
                filePathTxtBox.Text = csvfilename;
            }
            
            System.IO.Directory.SetCurrentDirectory(currDir);
        }

        /// <summary>
        /// Only raises the flag; a running loader sees it at its next line.
        /// </summary>
        private void queryAbortBtn_Click(object sender, EventArgs e)
        {
            _abort = true;
        }

        /// <summary>
        /// Sends a single request with fields 222,130, using the same port choice as the send
        /// handler; an empty choice does nothing, with no message. Before writing to each port it
        /// clears that port's AP tile list and creates, shows or raises its AP assist data window.
        /// </summary>
        private void pollWiFiAssistDataHandler()
        {
            CommunicationManager cm = null;
            PortManager objPM = null;
            bool bMultiPort = false;

            if (availablePortsComboBox.Text == string.Empty)
            {
                return;
            }
            else if (availablePortsComboBox.Text == "All")
            {
                foreach (String strPortKey in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    if (strPortKey != clsGlobal.FilePlayBackPortName)
                    {
                        objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[strPortKey];
                        if (objPM != null && objPM.comm != null && objPM.comm.MessageProtocol == "OSP" && objPM.comm.IsSourceDeviceOpen())
                        {
                            cm = objPM.comm;
                            bMultiPort = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Unlike the "All" path, the named port is not checked for the OSP protocol.
                objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[availablePortsComboBox.Text];
                if (objPM != null && objPM.comm != null && objPM.comm.IsSourceDeviceOpen())
                    cm = objPM.comm;
            }

            if (cm != null)
            {
                cm.CMC.TxCurrentTransmissionType = cm.TxCurrentTransmissionType;

                string strOSPMsgName = "Wi-Fi Measurement Config Request";

                string strFields = "222,130";
                string strHeader = string.Empty;
                
                strHeader = clsGlobal.g_Protocols.ConvertFieldsToRaw(strFields, strOSPMsgName, "OSP");
                if (bMultiPort)
                {
                    foreach (string strPort in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        if (strPort != clsGlobal.FilePlayBackPortName)
                        {
                            objPM = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[strPort];
                            if (objPM != null && objPM.comm != null && objPM.comm.MessageProtocol == "OSP" && objPM.comm.IsSourceDeviceOpen())
                            {
                                if (objPM.comm.APTileList != null)
                                    objPM.comm.APTileList.Clear();

                                if (objPM.APsAssistDataView == null)
                                {
                                    clsGlobal.g_objfrmMDIMain.CreateAPsAssistDataWin(objPM);
                                }
                                else
                                {
                                    if (objPM.APsAssistDataViewLocation.IsOpen)
                                        objPM.APsAssistDataView.BringToFront();
                                    else
                                    {
                                        objPM.APsAssistDataView.Show();
                                        objPM.APsAssistDataView.BringToFront();
                                    }
                                }
                                objPM.comm.WriteData(strHeader);
                            }
                        }
                    }
                }
                else
                {
                    if (cm.APTileList != null)
                        cm.APTileList.Clear();

                    // In single-port mode objPM is the manager looked up by the chosen name above.
                    if (objPM.APsAssistDataView == null)
                    {
                        clsGlobal.g_objfrmMDIMain.CreateAPsAssistDataWin(objPM);
                    }
                    else
                    {
                        if (objPM.APsAssistDataViewLocation.IsOpen)
                            objPM.APsAssistDataView.BringToFront();
                        else
                        {
                            objPM.APsAssistDataView.Show();
                            objPM.APsAssistDataView.BringToFront();
                        }
                    }
                    cm.WriteData(strHeader);
                }
            }
        }

        private void pollBtn_Click(object sender, EventArgs e)
        {
            pollWiFiAssistDataHandler();
        }

        /// <summary>
        /// KeyValue 13 is Enter; only then is the trimmed text stored in LicenseKey for later
        /// downloads.
        /// </summary>
        private void licenseKeyTxtBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyValue == 13)
            {
                LicenseKey = licenseKeyTxtBox.Text.Trim();                
            }
        }
    }
}
