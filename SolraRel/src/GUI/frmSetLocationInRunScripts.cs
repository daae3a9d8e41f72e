/*
 * Lets the user pick run-script config files from a list and write one approximate position into
 * the APPROXIMATE_POSITION section of each selected file. Init must be called first with the
 * script paths and their folder. Load then creates the form's own CommunicationManager, reads
 * auto-reply data from a fixed cfg under the installed directory and fills the reference-location
 * combo box. Picking a location stores its name in comm.m_NavData and refreshes the position text
 * boxes from it. SET parses the text boxes into comm.AutoReplyCtrl.ApproxPositionCtrl and then
 * writes those values to every selected file that exists and is not read-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Configuration;
using SolraRel.General;
namespace SolraRel.GUI
{
    public partial class frmSetLocationInRunScripts : Form
    {
        /// <summary>
        /// Wraps the comm field declared in the designer partial. Load assigns it, and the other
        /// methods read comm directly, so they rely on Load having run.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set { comm = value; }
        }

        /// <summary>
        /// Running estimate of the widest location name at six pixels per character, reset to
        /// _defaultWidth on each fill.
        /// </summary>
        private int _maxItemWidth;
        /// <summary>
        /// Replaced in Load by the combo box's designer width; updateReferencePositionTextBox sets
        /// the combo box back to this width.
        /// </summary>
        private int _defaultWidth = 20;
        /// <summary>
        /// Folder set by Init; GetFileList joins it with each selected name.
        /// </summary>
        private string strDirectoryPath = string.Empty;
        private List<string> strListRunScripts;
        public frmSetLocationInRunScripts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list shows only file names while the folder is kept separately. MultiExtended allows
        /// several scripts to be chosen with Shift or Ctrl, and the list is cleared first so a
        /// repeated call does not duplicate entries.
        /// </summary>
        public void Init(List<string> strlistRunScripts, string strRunScriptsPath)
        {
            RunScriptsListVal.Items.Clear();
            RunScriptsListVal.SelectionMode = SelectionMode.MultiExtended;

            strDirectoryPath = strRunScriptsPath;
            strListRunScripts = strlistRunScripts;
            string temp;
            foreach (string strTemp in strlistRunScripts)
            {
                temp = Path.GetFileName(strTemp);
                RunScriptsListVal.Items.Add(temp);
            }
        }

        private void frmSetLocationInRunScripts_Load(object sender, EventArgs e)
        {
            // Built by concatenation with a backslash separator, so InstalledDirectory is expected
            // to lack a trailing one.
            string strPath = clsGlobal.InstalledDirectory + "\\scripts\\SolraRelAutomationSetupAutoReply.cfg";

            int devnum = 0;
            // Taken before anything resizes the combo box, so it records the designer width.
            _defaultWidth = frmRefLocationRunScriptsComboBox.Width;
            // The manager must be assigned before the combo box is filled, because every update
            // method reads comm.
            CommWindow = new CommunicationManager(false);
            CommWindow.SetupRxCtrl();
            CommWindow.ReadAutoReplyData(strPath, devnum);
            
            updateDefautlReferenceLocationComboBox();
        }

        /// <summary>
        /// update the GUI
        /// </summary>
        void updateReferenceLocationComboBox()
        {
            // Keys off comm.RxCtrl.RxNavData.RefLocationName rather than comm.m_NavData. A name
            // not yet listed is added and the lat/lon/alt boxes are made editable; a listed name
            // locks them. The refresh that follows can re-enable them when the reference position
            // comes back named "Error".
            try
            {
                //add location name string to reference location combo box
                if (!frmRefLocationRunScriptsComboBox.Items.Contains(comm.RxCtrl.RxNavData.RefLocationName))
                {
                    frmRefLocationRunScriptsComboBox.Items.Add(comm.RxCtrl.RxNavData.RefLocationName);
                    frmRefLocationRunScriptsComboBox.Text = comm.RxCtrl.RxNavData.RefLocationName;
                    textBox_Latitude.Enabled = true;
                    textBox_Longitude.Enabled = true;
                    textBox_Altitude.Enabled = true;
                }
                else
                {
                    frmRefLocationRunScriptsComboBox.Text = comm.RxCtrl.RxNavData.RefLocationName;
                    textBox_Latitude.Enabled = false;
                    textBox_Longitude.Enabled = false;
                    textBox_Altitude.Enabled = false;
                }

                updateReferencePositionTextBox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// update the GUI
        /// </summary>
        void updateDefautlReferenceLocationComboBox()
        {
            // The list is filled only while empty, so later calls just reselect the current name.
            // Example: a 30-character name gives 180, which replaces a default width of 175.
            _maxItemWidth = _defaultWidth;
            try
            {
                if (frmRefLocationRunScriptsComboBox.Items.Count == 0)
                {
                    ArrayList tempArrayList = new ArrayList();
                    tempArrayList = comm.m_NavData.GetReferenceLocationName();
                    for (int i = 0; i < tempArrayList.Count; i++)
                    {
                        frmRefLocationRunScriptsComboBox.Items.Add(tempArrayList[i]);
                        if (_maxItemWidth < tempArrayList[i].ToString().Length * 6)
                        {
                            _maxItemWidth = tempArrayList[i].ToString().Length * 6;
                        }
                    }
                    // Appended after the known locations; the selection handler ignores this entry
                    // so typed values survive.
                    frmRefLocationRunScriptsComboBox.Items.Add("USER_DEFINED");
                }
                frmRefLocationRunScriptsComboBox.Text = comm.m_NavData.RefLocationName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Runs outside the try, so the text boxes are refreshed even after a fill error, and
            // an exception here is not caught in this method.
            updateReferencePositionTextBox();
        }

        /// <summary>
        /// update the GUI
        /// </summary>
        void updateReferencePositionTextBox()
        {
            // Looks up the position for whatever name is currently stored in comm.m_NavData.
            Data.PositionInLatLonAlt referecePosition = comm.m_NavData.GetReferencePosition(comm.m_NavData.RefLocationName);


            textBox_Latitude.Text = referecePosition.latitude.ToString();
            textBox_Longitude.Text = referecePosition.longitude.ToString();
            textBox_Altitude.Text = referecePosition.altitude.ToString();

            frmRefLocationRunScriptsComboBox.Text = referecePosition.name;

            frmRefLocationRunScriptsComboBox.Width = _defaultWidth;

            // An "Error" result makes the boxes editable so a position can be typed; any other
            // name leaves their enabled state unchanged.
            if (referecePosition.name == "Error")
            {
                textBox_Latitude.Enabled = true;
                textBox_Longitude.Enabled = true;
                textBox_Altitude.Enabled = true;
            }
        }

        private void frmRefLocationRunScriptsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing USER_DEFINED changes neither the stored name nor the text boxes.
            if (frmRefLocationRunScriptsComboBox.SelectedItem.ToString() != "USER_DEFINED")
            {
                comm.m_NavData.RefLocationName = frmRefLocationRunScriptsComboBox.SelectedItem.ToString();
                updateReferenceLocationComboBox();
            }
        }

        private void button_SET_ApproxPos_Click(object sender, EventArgs e)
        {
            // Files are written only if every text box parsed.
            if (!approxPosGUIUpdate())
                return;
            WriteToFilesSelected();
        }

        /// <summary>
        /// Returns null after a warning when nothing is selected. Each selected name gets its
        /// extension replaced by .cfg and is joined to the folder, e.g. "test1.txt" in "runs"
        /// becomes "runs\test1.cfg".
        /// </summary>
        private List<string> GetFileList()
        {
            List<string> nFileList = new List<string>();
            ArrayList selectedIndex = new ArrayList(RunScriptsListVal.SelectedItems);
            if (selectedIndex.Count <= 0)
            {
                MessageBox.Show("Please select run scripts", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            string tempName;
            foreach (object currentObj in selectedIndex)
            {
                tempName = strDirectoryPath + "\\" + Path.ChangeExtension(currentObj.ToString(), ".cfg");
                nFileList.Add(tempName);
            }

            return nFileList;
        }

        private int GetNoOfValues()
        {
            int nNo = 0;
            return nNo;
        }

        /// <summary>
        /// Writes the values held in ApproxPositionCtrl, not the text boxes, so approxPosGUIUpdate
        /// must run first. Numbers use the invariant culture so the decimal separator is always a
        /// period regardless of system locale.
        /// </summary>
        private void WriteToINIFile(string strFilepath)
        {
            double dTemp;
            
            string strSectionName = string.Empty;
            string strKey = string.Empty;
            string strTemp = string.Empty;
            string dLatitude;
            string dLongitude;
            string dAltitude;
            string dHorEstErr;
            string dVerErr;
            string dLatSkew;
            string dLonSkew;
            string strLocationName;
            string strReply;
            string strReject;
            string strReply1;
            string strReject1;
            IniHelper ini = new IniHelper(strFilepath);


            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.Lat;
            dLatitude = dTemp.ToString(CultureInfo.InvariantCulture);
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.Lon;
            dLongitude = dTemp.ToString(CultureInfo.InvariantCulture);
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.Alt;
            dAltitude = dTemp.ToString(CultureInfo.InvariantCulture);
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr;
            dHorEstErr = dTemp.ToString(CultureInfo.InvariantCulture);
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr;
            dVerErr = dTemp.ToString(CultureInfo.InvariantCulture);
            // DistanceSkew is stored under the LAT_SKEW key and HeadingSkew under LON_SKEW.
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew;
            dLatSkew = dTemp.ToString(CultureInfo.InvariantCulture);
            dTemp = comm.AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew;
            dLonSkew = dTemp.ToString(CultureInfo.InvariantCulture);

            strLocationName = comm.m_NavData.RefLocationName;

            strReply = string.Empty;
            strReject = string.Empty;
            strReply1 = string.Empty;
            strReject1 = string.Empty;
            // The flags are written as "1" or "0"; the second copy of each is the single value
            // repeated in the loop below.
            if (comm.AutoReplyCtrl.ApproxPositionCtrl.Reply == true)
            {
                strReply = "1";
                strReply1 = "1";
            }
            else
            {
                strReply = "0";
                strReply1 = "0";
            }
            if (comm.AutoReplyCtrl.ApproxPositionCtrl.Reject == true)
            {
                strReject = "1";
                strReject1 = "1";
            }
            else
            {
                strReject = "0";
                strReject1 = "0";
            }

            strSectionName = "APPROXIMATE_POSITION";


            // The number of commas in the existing latitude entry fixes how many comma-separated
            // entries every key gets, each a copy of the same value. Example: "1.0,2.0,3.0" has
            // two commas, so the loop runs twice and latitude becomes
            // "37.375286,37.375286,37.375286". A value with no comma gives one entry.
            strTemp = ini.IniReadValue(strSectionName,"APPROXIMATE_POSITION_LAT");
            int iCnt = 0;
            for (iCnt = strTemp.Count(c => c == ','); iCnt > 0; iCnt--)
            {
                strReply += ",";
                strReply += strReply1;

                strReject += ",";
                strReject += strReject1;

                dLatitude += ",";
                dLatitude += comm.AutoReplyCtrl.ApproxPositionCtrl.Lat.ToString(CultureInfo.InvariantCulture);

                dLongitude += ",";
                dLongitude += comm.AutoReplyCtrl.ApproxPositionCtrl.Lon.ToString(CultureInfo.InvariantCulture);

                dAltitude += ",";
                dAltitude += comm.AutoReplyCtrl.ApproxPositionCtrl.Alt.ToString(CultureInfo.InvariantCulture);

                dHorEstErr += ",";
                dHorEstErr += comm.AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr.ToString(CultureInfo.InvariantCulture);

                dVerErr += ",";
                dVerErr += comm.AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr.ToString(CultureInfo.InvariantCulture);

                dLatSkew += ",";
                dLatSkew += comm.AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew.ToString(CultureInfo.InvariantCulture);

                dLonSkew += ",";
                dLonSkew += comm.AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew.ToString(CultureInfo.InvariantCulture);

                strLocationName += ",";
                strLocationName += comm.m_NavData.RefLocationName;

            }

            // All nine keys are written, replacing whatever each held before.
            strKey = "APPROXIMATE_POSITION_REPLY";
            ini.IniWriteValue(strSectionName, strKey, strReply);

            strKey = "APPROXIMATE_POSITION_REJECT";
            ini.IniWriteValue(strSectionName, strKey, strReject);
            

            strKey = "APPROXIMATE_POSITION_LAT";
            ini.IniWriteValue(strSectionName, strKey, dLatitude);


            strKey = "APPROXIMATE_POSITION_LON";
            ini.IniWriteValue(strSectionName, strKey, dLongitude);


            strKey = "APPROXIMATE_POSITION_ALT";
            ini.IniWriteValue(strSectionName, strKey, dAltitude);


            strKey = "APPROXIMATE_POSITION_EST_HOR_ERR";
            ini.IniWriteValue(strSectionName, strKey, dHorEstErr);

            strKey = "APPROXIMATE_POSITION_EST_VER_ERR";
            ini.IniWriteValue(strSectionName, strKey, dVerErr);

            strKey = "APPROXIMATE_POSITION_LAT_SKEW";
            ini.IniWriteValue(strSectionName, strKey, dLatSkew);


            strKey = "APPROXIMATE_POSITION_LON_SKEW";
            ini.IniWriteValue(strSectionName, strKey, dLonSkew);

            strKey = "APPROXIMATE_POSITION_LOC_NAME";
            ini.IniWriteValue(strSectionName, strKey, strLocationName);

        }

        /// <summary>
        /// Stops silently if GetFileList returned null. A missing or read-only file gets its own
        /// warning and is skipped, so the remaining files are still written.
        /// </summary>
        private void WriteToFilesSelected()
        {
            List<string> nFileList = GetFileList();
            if (nFileList == null)
                return;
            string strMessage;

            foreach (string tempName in nFileList)
            {
                if (File.Exists(tempName))
                {
                    if ((File.GetAttributes(tempName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        strMessage = string.Format("Readonly file\n{0}\nPlease change file property and retry", tempName);
                        MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }
                }
                else
                {
                    strMessage = string.Format("File does not exist\n{0}\n", tempName);
                    MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                WriteToINIFile(tempName);
            }
            
        }

        /// <summary>
        /// Returns false when a text box fails to convert.
        /// </summary>
        bool approxPosGUIUpdate()
        {
            // Fields are set in the order lat, distance skew, lon, heading skew, alt. A failed
            // conversion stops there and leaves the earlier fields already updated.
            bool converted = true;
            try
            {
                comm.AutoReplyCtrl.ApproxPositionCtrl.Lat = Convert.ToDouble(textBox_Latitude.Text);
                comm.AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = Convert.ToDouble(textBox_distance_skew.Text);
                comm.AutoReplyCtrl.ApproxPositionCtrl.Lon = Convert.ToDouble(textBox_Longitude.Text);
                comm.AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = Convert.ToDouble(textBox_heading_skew.Text);
                comm.AutoReplyCtrl.ApproxPositionCtrl.Alt = Convert.ToDouble(textBox_Altitude.Text);
            }
            catch (Exception e)
            {
                converted = false;
                string message = "Position: " + e.Message;
                MessageBox.Show(message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Runs whether or not parsing succeeded, so the auto-reply response and status are
            // refreshed from whatever values ApproxPositionCtrl now holds. AutoReplyApproxPos is
            // copied from the Reply flag.
            comm.AutoReplyCtrl.AutoReplyApproxPositionResp();
            comm.AutoReplyCtrl.AutoReplyParams.AutoReplyApproxPos = comm.AutoReplyCtrl.ApproxPositionCtrl.Reply;
            comm.AutoReplyCtrl.UpdateAutoReplyStatus();
            return converted;
        }

        /// <summary>
        /// This is the button labelled Close. The manager is disposed and cleared before the form
        /// closes, so nothing that reads comm may run afterwards.
        /// </summary>
        private void button_OriginSkew_Click(object sender, EventArgs e)
        {
            CommWindow.Dispose();
            CommWindow = null;
            Close();
        }
    }
}
