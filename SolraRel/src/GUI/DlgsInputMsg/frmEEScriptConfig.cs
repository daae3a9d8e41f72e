/*
 * Edits the EE automation settings for each DUT in SolraRelAutomationSetup.cfg, found under the
 * scripts folder of the install directory. On Load it counts DUTs from the ACTIVE_PORTS tokens,
 * fills the drop-downs from the AVAILABLE_SGEE_* keys, and reads each EE_SETUP key into a per-DUT
 * list padded to that count. loadConfig copies one DUT's entries into the controls. The change
 * handlers write user edits back into the lists at _currentIndex, and _isloaded keeps them from
 * recording the initial fill. Next and Prev move _currentIndex and reload the controls. Done
 * writes the server, expiration-day and storage choices and every EE_SETUP list back as
 * comma-joined values before closing, and FormClosing empties the per-DUT lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace SolraRel.GUI.DlgsInputMsg
{
    public partial class frmEEScriptConfig : Form
    {
        #region Member Variables
        /// <summary>
        /// Dialog that edits per-DUT automation settings held in SolraRelAutomationSetup.cfg.
        /// _maxDUTConfig is the number of ACTIVE_PORTS tokens, and every per-DUT list below is
        /// sized to it.
        /// </summary>
        private int _maxDUTConfig;              // Max number of DUTs detected in SolraRelAutomationSetup.cfg
 
        // Import global info if pre-exist in SolraRelAutomationSetup.cfg
        private List<int> trackerPortsList = new List<int>();
        /// <summary>
        /// Each per-DUT list holds one entry per DUT, with position i belonging to DUT i+1. After
        /// Load, every list has _maxDUTConfig entries, so _currentIndex indexes all of them alike.
        /// </summary>
        private List<int> eePortsList = new List<int>();
        private List<int> eeGPSDateList = new List<int>();
        private List<int> eeGLODateList = new List<int>();
        private List<int> eeExpDayList = new List<int>();
        private List<int> eeServerPortsList = new List<int>();
        private List<int> eeStoragesList = new List<int>();
        private List<int> eeDlBaudsList = new List<int>();
        private List<string> eeServerUrlsList = new List<string>();
        private List<string> eeHostAppFilesList = new List<string>();
        private List<string> eeHostConfigFilesList = new List<string>();
        private List<string> eeGPSAuthCodesList = new List<string>();
        private List<string> eeGLOAuthCodesList = new List<string>();
        private List<string> eeGLOFoldersList = new List<string>();
        private List<string> eeGPSFoldersList = new List<string>();

        /// <summary>
        /// These choice lists are read from the AVAILABLE_SGEE_* keys, kept in file order without
        /// duplicates, and filled at the same time as the matching drop-down items.
        /// </summary>
        private List<string> availableEEServerUrlsList = new List<string>();
        private List<string> availableEEExpDayList = new List<string>();
        private List<string> availableEEStoragesList = new List<string>();
        private List<string> availableEEDLBaudsList = new List<string>();
        
        /// <summary>
        /// When Next or Prev overshoots, loadConfig pulls this back to 0 or to _maxDUTConfig - 1.
        /// </summary>
        private int _currentIndex;              // Index of DUT for which configuration is changed
        /// <summary>
        /// This is false while Load fills the controls, so the change handlers fired by those
        /// assignments do not write back. It stays false if Load returns early.
        /// </summary>
        private bool _isloaded;                 // Check if form is loaded or reloaded (for config change)
        #endregion

        #region Variable Definition
        // Set configfile path name 
        string _stationSetupConfigFilePath = SolraRel.General.clsGlobal.InstalledDirectory + @"\scripts\SolraRelAutomationSetup.cfg";
        /// <summary>
        /// readEEStringInfo fills missing EE_URL tokens with this value. The padding step after it
        /// prefers the first listed server choice.
        /// </summary>
        string _defaultSGEEUrl = "sgee-server.example";
        #endregion
        /// <summary>
        /// The constructor only builds the controls. Configuration data is read later in the Load
        /// handler, so the lists stay empty until the form is shown.
        /// </summary>
        public frmEEScriptConfig()
        {
            InitializeComponent();
        }
        #region Button Controls
        // Handle next button click
        // ################# DO NOT MODIFY #################
        private void button_next_Click(object sender, EventArgs e)
        {
            // The index moves first, so that loadConfig and any change handler it triggers act on
            // the new DUT. Past the last DUT, loadConfig resets the index to the last one.
            _currentIndex++;
            loadConfig(_currentIndex);
        }

        // Handle prev button click
        // ################# DO NOT MODIFY #################
        private void button_prev_Click ( object sender, EventArgs e )
        {
            // Same order as Next. Going below 0 makes loadConfig show a message and reset the
            // index to 0.
            _currentIndex--;
            loadConfig(_currentIndex);
        }

        // Save modified info
        // ################# DO NOT MODIFY #################
        private void saveIntValues ( ref SolraRel.Configuration.IniHelper iniWriter, ref List<int> myList, string section, string key )
        {
            // Joins the list as comma-separated decimal values. For example, [3, 5, 7] builds
            // "3,5,7," and TrimEnd removes the trailing comma, giving "3,5,7". An empty list
            // writes an empty value.
            StringBuilder sValue = new StringBuilder();
            foreach (int _port in myList)
            {
                sValue.AppendFormat("{0},", _port);
            }
            iniWriter.IniWriteValue(section, key, sValue.ToString().TrimEnd(','));
        }
        // ################# DO NOT MODIFY #################
        private void saveStringValues(ref SolraRel.Configuration.IniHelper iniWriter, ref List<string> myList, string section, string key)
        {
            // Same joining for strings. An entry that itself contains a comma comes back as two
            // tokens, because readEEStringInfo splits on every comma.
            StringBuilder sValue = new StringBuilder();
            foreach (string _url in myList)
            {
                sValue.AppendFormat("{0},", _url);
            }
            iniWriter.IniWriteValue(section, key, sValue.ToString().TrimEnd(','));
        }

        // Handle done button
        // ################# DO NOT MODIFY #################
        private void button_done_Click(object sender, EventArgs e)
        {
            // Repeat to double confirm ini file
            if (!File.Exists(_stationSetupConfigFilePath))
            {
                // Both checks return before any value is written, so the file and the in-memory
                // lists stay unchanged and the form stays open.
                MessageBox.Show(string.Format("File not exist! \n{0}", _stationSetupConfigFilePath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((File.GetAttributes(_stationSetupConfigFilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                MessageBox.Show(string.Format("File is read only!\nPlease change property and retry\n{0}", _stationSetupConfigFilePath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The sections and keys written here match those read in Load, so a saved value shows
            // up again the next time the form opens.
            SolraRel.Configuration.IniHelper iniWriter = new SolraRel.Configuration.IniHelper(_stationSetupConfigFilePath);
            string section, key;

            // Save global input info
            section = "AVAILABLE_SGEE_SERVER";
            key = "AVAILABLE_SGEE_SERVERS";
            saveStringValues(ref iniWriter, ref availableEEServerUrlsList, section, key);

            section = "AVAILABLE_SGEE_EXP_DAY";
            key = "AVAILABLE_SGEE_EXP_DAYS";
            saveStringValues(ref iniWriter, ref availableEEExpDayList, section, key);

            section = "AVAILABLE_SGEE_STORAGE";
            key = "AVAILABLE_SGEE_STORAGES";
            saveStringValues(ref iniWriter, ref availableEEStoragesList, section, key);

            // Save per DUT input info
            section = "EE_SETUP";
            key = "EE_URL";
            saveStringValues(ref iniWriter, ref eeServerUrlsList, section, key);
            key = "HOST_APP_FILE";
            saveStringValues(ref iniWriter, ref eeHostAppFilesList, section, key);
            key = "HOST_CONFIG_FILE";
            saveStringValues(ref iniWriter, ref eeHostConfigFilesList, section, key);
            key = "EE_GPS_AUTH_CODE";
            saveStringValues(ref iniWriter, ref eeGPSAuthCodesList, section, key);
            key = "EE_GLO_AUTH_CODE";
            saveStringValues(ref iniWriter, ref eeGLOAuthCodesList, section, key);
            key = "EE_GPS_FOLDER";
            saveStringValues(ref iniWriter, ref eeGPSFoldersList, section, key);
            key = "EE_GLO_FOLDER";
            saveStringValues(ref iniWriter, ref eeGLOFoldersList, section, key);

            key = "EE_PORTS";
            saveIntValues(ref iniWriter, ref eePortsList, section, key);
            key = "EE_EXP_DAY";
            saveIntValues(ref iniWriter, ref eeExpDayList, section, key);
            key = "EE_GPS_DATE";
            saveIntValues(ref iniWriter, ref eeGPSDateList, section, key);
            key = "EE_GLO_DATE";
            saveIntValues(ref iniWriter, ref eeGLODateList, section, key);
            key = "EE_SERVER_PORTS";
            saveIntValues(ref iniWriter, ref eeServerPortsList, section, key);
            // EE_STORAGE holds positions in the storage choices, not their text. Reordering
            // AVAILABLE_SGEE_STORAGES therefore changes which storage each DUT refers to.
            key = "EE_STORAGE";
            saveIntValues(ref iniWriter, ref eeStoragesList, section, key);
            key = "EE_DOWNLOAD_BAUD";
            saveIntValues(ref iniWriter, ref eeDlBaudsList, section, key);

            // Close raises FormClosing, which clears the per-DUT lists, so every write has to come
            // before this call.
            Close();
        }

        // Handle cancel button click
        // ################# DO NOT MODIFY #################
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The file is left untouched. FormClosing then discards the edits held in the lists.
            Close();
        }
        #endregion

        #region Form
        // Form load handler, load necessary info from SolraRelAutomationSetup.cfg file
        private void frmEEScriptConfig_Load(object sender, EventArgs e)
        {
            // Reset so that control assignments made during this load are ignored by the change
            // handlers until loading ends.
            _isloaded = false;

            // Check if the file is accessable (if so, get number of DUTS)
            if (!File.Exists(_stationSetupConfigFilePath))
            {
                MessageBox.Show(string.Format("File not exist! \n{0}", _stationSetupConfigFilePath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves _maxDUTConfig at 0 and _isloaded false. Edits are then not
                // recorded, and Next or Prev only show the limit messages from loadConfig.
                return;
            }

            // Read existing file
            SolraRel.Configuration.IniHelper inihelper = new SolraRel.Configuration.IniHelper(_stationSetupConfigFilePath);
            string section, key, buffer;
            section = "RX_SETUP";
            key = "ACTIVE_PORTS";

            // ACTIVE_PORTS decides the DUT count used for every per-DUT list read below.
            buffer = inihelper.GetIniFileString(section, key, "", 1024).Trim();
            if (string.IsNullOrEmpty(buffer))
            {
                MessageBox.Show("No active ports found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Trailing commas are trimmed before splitting, so "3,5,7," counts 3 DUTs, not 4.
            // Empty tokens inside the value, as in "3,,7", still count as DUTs.
            buffer = buffer.TrimEnd(',');
            string[] tokens = buffer.Split(',');
            _maxDUTConfig = tokens.Length;

            for (int i = 0; i < _maxDUTConfig; i++)
            {
                try
                {
                    // A token that does not parse as an integer becomes -1, which the tracker port
                    // box accepts because its minimum is -1. For example, "3,x,7" gives [3, -1,
                    // 7].
                    trackerPortsList.Add(int.Parse(tokens[i]));
                }
                catch
                {
                    trackerPortsList.Add(-1);
                }
            }
            // End of tracker configure import

            // Start import global input info
            // Scan through server url list first
            section = "AVAILABLE_SGEE_SERVER";
            // Each choice key is handled the same way: trailing commas are trimmed, the value is
            // split on commas, and each token is added only once to both the drop-down and the
            // matching list. So "a,b,a" yields a, then b.
            key = "AVAILABLE_SGEE_SERVERS";
            buffer = inihelper.GetIniFileString(section, key, "", 1024).Trim();
            if (!String.IsNullOrEmpty(buffer))
            {
                buffer = buffer.TrimEnd(',');
                string[] tokensub = buffer.Split(',');
                // Add new server ULRs into the drop down list
                foreach (string stoken in tokensub)
                {
                    if (!comboBox_serverUrl.Items.Contains(stoken))
                    {
                        comboBox_serverUrl.Items.Add(stoken);
                    }
                    if (!availableEEServerUrlsList.Contains(stoken))
                    {
                        availableEEServerUrlsList.Add(stoken);
                    }
                }
            }

            // Scan through expiration day list
            section = "AVAILABLE_SGEE_EXP_DAY";
            key = "AVAILABLE_SGEE_EXP_DAYS";
            buffer = inihelper.GetIniFileString(section, key, "", 1024).Trim();
            if (!String.IsNullOrEmpty(buffer))
            {
                buffer = buffer.TrimEnd(',');
                string[] tokensub = buffer.Split(',');
                // Add new expiration days into the drop down list
                foreach (string stoken in tokensub)
                {
                    if (!comboBox_eeExpDay.Items.Contains(stoken))
                    {
                        comboBox_eeExpDay.Items.Add(stoken);
                    }
                    if (!availableEEExpDayList.Contains(stoken))
                    {
                        availableEEExpDayList.Add(stoken);
                    }
                }
            }

            // Scan storage info
            section = "AVAILABLE_SGEE_STORAGE";
            key = "AVAILABLE_SGEE_STORAGES";
            buffer = inihelper.GetIniFileString(section, key, "", 1024).Trim();
            if (!String.IsNullOrEmpty(buffer))
            {
                buffer = buffer.TrimEnd(',');
                string[] tokensub = buffer.Split(',');
                // Add new storages into the drop down list
                foreach (string stoken in tokensub)
                {
                    if (!comboBox_eeStorage.Items.Contains(stoken))
                    {
                        comboBox_eeStorage.Items.Add(stoken);
                    }
                    if (!availableEEStoragesList.Contains(stoken))
                    {
                        availableEEStoragesList.Add(stoken);
                    }
                }
            }

            // Scan baudrate info
            section = "AVAILABLE_SGEE_DOWNLOAD_BAUD";
            // The download baud choices fill their drop-down and availableEEDLBaudsList the same
            // way as the other choice keys.
            key = "AVAILABLE_SGEE_DOWNLOAD_BAUDS";
            buffer = inihelper.GetIniFileString(section, key, "", 1024).Trim();
            if (!String.IsNullOrEmpty(buffer))
            {
                buffer = buffer.TrimEnd(',');
                string[] tokensub = buffer.Split(',');
                // Add new baud rates into the drop down list
                foreach (string stoken in tokensub)
                {
                    if (!comboBox_eeDlBaud.Items.Contains(stoken))
                    {
                        comboBox_eeDlBaud.Items.Add(stoken);
                    }
                    if (!availableEEDLBaudsList.Contains(stoken))
                    {
                        availableEEDLBaudsList.Add(stoken);
                    }
                }
            }

            // Per DUT input
            key = "EE_URL";
            // Each per-DUT key is read into its list, with a fallback for absent entries, then
            // padded to _maxDUTConfig. URL padding prefers the first listed server over the
            // built-in default.
            readEEStringInfo(ref inihelper, key, ref eeServerUrlsList, _defaultSGEEUrl);
            setLenghtListString(ref eeServerUrlsList, availableEEServerUrlsList.Count > 0 ? availableEEServerUrlsList[0] : _defaultSGEEUrl, _maxDUTConfig);

            key = "HOST_APP_FILE";
            readEEStringInfo(ref inihelper, key, ref eeHostAppFilesList, "Unknown");
            setLenghtListString(ref eeHostAppFilesList, "Unknown", _maxDUTConfig);

            key = "HOST_CONFIG_FILE";
            readEEStringInfo(ref inihelper, key, ref eeHostConfigFilesList, "Unknown");
            setLenghtListString(ref eeHostConfigFilesList, "Unknown", _maxDUTConfig);

            key = "EE_GPS_AUTH_CODE";
            readEEStringInfo(ref inihelper, key, ref eeGPSAuthCodesList, "Unknown");
            setLenghtListString(ref eeGPSAuthCodesList, "Unknown", _maxDUTConfig);

            key = "EE_GLO_AUTH_CODE";
            readEEStringInfo(ref inihelper, key, ref eeGLOAuthCodesList, "Unknown");
            setLenghtListString(ref eeGLOAuthCodesList, "Unknown", _maxDUTConfig);

            key = "EE_GPS_FOLDER";
            readEEStringInfo(ref inihelper, key, ref eeGPSFoldersList, "Unknown");
            setLenghtListString(ref eeGPSFoldersList, "Unknown", _maxDUTConfig);

            key = "EE_GLO_FOLDER";
            readEEStringInfo(ref inihelper, key, ref eeGLOFoldersList, "Unknown");
            setLenghtListString(ref eeGLOFoldersList, "Unknown", _maxDUTConfig);

            key = "EE_PORTS";
            // Integer keys go through readEEIntInfo, where a token that fails to parse also takes
            // the default. EE_PORTS and EE_STORAGE fall back to 0, the dates and the expiration
            // day to 1, the server port to 8080, and the baud to 460800.
            readEEIntInfo(ref inihelper, key, ref eePortsList, 0);
            setLenghtListInt(ref eePortsList, 0, _maxDUTConfig);

            key = "EE_EXP_DAY";
            readEEIntInfo(ref inihelper, key, ref eeExpDayList, 1);
            setLenghtListInt(ref eeExpDayList, 1, _maxDUTConfig);

            key = "EE_GPS_DATE";
            readEEIntInfo(ref inihelper, key, ref eeGPSDateList, 1);
            setLenghtListInt(ref eeGPSDateList, 1, _maxDUTConfig);

            key = "EE_GLO_DATE";
            readEEIntInfo(ref inihelper, key, ref eeGLODateList, 1);
            setLenghtListInt(ref eeGLODateList, 1, _maxDUTConfig);

            key = "EE_SERVER_PORTS";
            readEEIntInfo(ref inihelper, key, ref eeServerPortsList, 8080);
            setLenghtListInt(ref eeServerPortsList, 8080, _maxDUTConfig);

            key = "EE_DOWNLOAD_BAUD";
            readEEIntInfo(ref inihelper, key, ref eeDlBaudsList, 460800);
            setLenghtListInt(ref eeDlBaudsList, 460800, _maxDUTConfig);

            key = "EE_STORAGE";
            readEEIntInfo(ref inihelper, key, ref eeStoragesList, 0);
            setLenghtListInt(ref eeStoragesList, 0, _maxDUTConfig);

            // Display 1st port configuration set by default
            _currentIndex = 0;
            // The first DUT is shown while _isloaded is still false, so filling the controls does
            // not write back. User edits reach the lists only after the next line runs.
            loadConfig(_currentIndex);
            _isloaded = true;
        }

        // Fill list if necessary, set max size
        private void setLenghtListString(ref List<string> inputList, string defaultVal, int expLen)
        {
            // missLen holds the current count, not the shortfall. The loop appends expLen - count
            // copies of defaultVal, so a count of 2 with expLen 5 adds 3. A list already at or
            // above expLen is left as is and never trimmed.
            int missLen = inputList.Count;
            if (missLen < expLen)
            {
                for (int i = 0; i < expLen - missLen; i++)
                {
                    inputList.Add(defaultVal);
                }
            }
        }
        /// <summary>
        /// Integer twin of setLenghtListString, with the same padding rule.
        /// </summary>
        private void setLenghtListInt(ref List<int> inputList, int defaultVal, int expLen)
        {
            int missLen = inputList.Count;
            if (missLen < expLen)
            {
                for (int i = 0; i < expLen - missLen; i++)
                {
                    inputList.Add(defaultVal);
                }
            }
        }

        // ################# DO NOT MODIFY #################
        private void loadConfig(int currentIndex)
        {
            // Check if index reach min or max
            if (currentIndex < 0)
            {
                // Out-of-range indexes are caught before any list is read. The index is set back,
                // and the controls keep showing the DUT that was already displayed.
                MessageBox.Show("Min port reach!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _currentIndex = 0;
                return;
            }
            if (currentIndex >= _maxDUTConfig)
            {
                MessageBox.Show("Max port reach!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Example: with 4 DUTs, Next on DUT 4 calls this with 4, so _currentIndex returns
                // to 3.
                _currentIndex = _maxDUTConfig - 1;
                return;
            }
            // Update summary label
            label_dutNumber.Text = String.Format("DUT: {0}/{1}", currentIndex + 1, _maxDUTConfig);

            // All other text field used based on current selected index
            numericUpDown_trackerPort.Value = trackerPortsList[currentIndex];
            // Each assignment here may raise a change handler, which writes the same value back to
            // the list at _currentIndex. That index already points at this DUT, so the lists stay
            // consistent. The tracker port has no such handler and is display only.
            numericUpDown_EEPort.Value = eePortsList[currentIndex];
            numericUpDown_EEGPSDate.Value = eeGPSDateList[currentIndex];
            numericUpDown_EEGLODate.Value = eeGLODateList[currentIndex];
            numericUpDown_serverPort.Value = eeServerPortsList[currentIndex];
            // Setting Text rather than SelectedIndex shows the stored day even when it is not
            // among the listed choices.
            comboBox_eeExpDay.Text = eeExpDayList[currentIndex].ToString();
            textBox_hostFile.Text = eeHostAppFilesList[currentIndex];
            textBox_configFile.Text = eeHostConfigFilesList[currentIndex];
            textBox_GPSAuthCode.Text = eeGPSAuthCodesList[currentIndex];
            textBox_GLOAuthCode.Text = eeGLOAuthCodesList[currentIndex];
            textBox_gpsFolder.Text = eeGPSFoldersList[currentIndex];
            textBox_gloFolder.Text = eeGLOFoldersList[currentIndex];
            // Before load index, need to check if it already define in user defined set
            foreach (string stoken in eeServerUrlsList)
            {
                // Every DUT's stored URL is added as a choice, not only this DUT's, so the
                // drop-down offers each URL any DUT uses. These additions are not copied into
                // availableEEServerUrlsList.
                if (!comboBox_serverUrl.Items.Contains(stoken))
                {
                    comboBox_serverUrl.Items.Add(stoken);
                }
            }
            comboBox_serverUrl.Text = eeServerUrlsList[currentIndex];
            // Storage is chosen by position. A stored index from -1 up to Count - 1 is selected as
            // is, and anything else becomes -1, which clears the selection; for example, a stored
            // 3 with two choices gives -1. When the selection changes as a result, the storage
            // handler writes the new index back.
            comboBox_eeStorage.SelectedIndex = (eeStoragesList[currentIndex] >= -1 && eeStoragesList[currentIndex] < comboBox_eeStorage.Items.Count) ? eeStoragesList[currentIndex] : -1;
            // Baud is set through Text, like the expiration day, so a value absent from the
            // choices still shows.
            comboBox_eeDlBaud.Text = eeDlBaudsList[currentIndex].ToString();

        }

        // Read EE info from ini files
        // ################# DO NOT MODIFY #################
        private void readEEIntInfo(ref SolraRel.Configuration.IniHelper iniInterface, string key, ref List<int> outputList, int defaultVal)
        {
            // Reads one EE_SETUP key and appends exactly _maxDUTConfig entries: token i when it is
            // present and parses, else defaultVal. Tokens past _maxDUTConfig are ignored. Example
            // with 3 DUTs and "9,x": [9, default, default].
            string section = "EE_SETUP";
            string buffer = iniInterface.GetIniFileString(section, key, "", 1024).Trim();
            buffer = buffer.TrimEnd(',');
            string[] tokens = buffer.Split(',');
            for (int i = 0; i < _maxDUTConfig; i++)
            {
                try
                {
                    if (i < tokens.Length)
                    {
                        outputList.Add(int.Parse(tokens[i]));
                    }
                    else
                    {
                        outputList.Add(defaultVal);
                    }

                }
                catch
                {
                    outputList.Add(defaultVal);
                }
            }
        }

        // ################# DO NOT MODIFY #################
        private void readEEStringInfo(ref SolraRel.Configuration.IniHelper iniInterface, string key, ref List<string> outputList, string defaultVal)
        {
            // String form of readEEIntInfo without parsing, so each token is kept as written. An
            // empty value splits into a single empty token, so DUT 1 gets an empty string and
            // later DUTs get defaultVal.
            string section = "EE_SETUP";
            string buffer = iniInterface.GetIniFileString(section, key, "", 1024).Trim();
            buffer = buffer.TrimEnd(',');
            string[] tokens = buffer.Split(',');
            for (int i = 0; i < _maxDUTConfig; i++)
            {
                try
                {
                    if (i < tokens.Length)
                    {
                        outputList.Add(tokens[i]);
                    }
                    else
                    {
                        outputList.Add(defaultVal);
                    }

                }
                catch
                {
                    outputList.Add(defaultVal);
                }
            }
        }

        // ################# DO NOT MODIFY #################
        private void frmEEScriptConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs after both Done and Cancel, since both call Close. The choice lists and the
            // drop-down items are kept.
            trackerPortsList.Clear();
            eePortsList.Clear();
            eeGPSDateList.Clear();
            eeGLODateList.Clear();
            eeExpDayList.Clear();
            eeServerPortsList.Clear();
            eeServerUrlsList.Clear();
            eeHostAppFilesList.Clear();
            eeHostConfigFilesList.Clear();
            eeGLOAuthCodesList.Clear();
            eeGPSAuthCodesList.Clear();
            eeGLOFoldersList.Clear();
            eeGPSFoldersList.Clear();
            eeStoragesList.Clear();
            eeDlBaudsList.Clear();
        }

        // Port number is changed
        // ################# DO NOT MODIFY #################
        private void numericUpDown_EEPort_ValueChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Stores the edit for the DUT currently on screen. The control limits the value to
            // 0–10000.
            eePortsList[_currentIndex] = (int)numericUpDown_EEPort.Value;
        }

        // EE server URL changed
        // ################# DO NOT MODIFY #################
        private void comboBox_serverUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Text is set from the chosen item before storing, so the list receives the item's
            // string form.
            comboBox_serverUrl.Text = comboBox_serverUrl.Items[comboBox_serverUrl.SelectedIndex].ToString();
            eeServerUrlsList[_currentIndex] = comboBox_serverUrl.Text;
        }

        // ################# DO NOT MODIFY #################
        private void numericUpDown_EEGPSDate_ValueChanged(object sender, EventArgs e)
        {
            if (!_isloaded)
            {
                return;
            }
            // The GPS and GLO dates are limited to 0–31 by their controls.
            eeGPSDateList[_currentIndex] = (int)numericUpDown_EEGPSDate.Value;
        }

        // ################# DO NOT MODIFY #################
        private void comboBox_eeExpDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // The items are the AVAILABLE_SGEE_EXP_DAYS tokens, held as strings and converted to
            // int for the list.
            comboBox_eeExpDay.Text = comboBox_eeExpDay.Items[comboBox_eeExpDay.SelectedIndex].ToString();
            eeExpDayList[_currentIndex] = Convert.ToInt32(comboBox_eeExpDay.Text);
        }

        // ################# DO NOT MODIFY #################
        private void textBox_hostFile_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Fires on each change of the text, so the list tracks the box as typed. The browse
            // button reaches here by setting the same Text.
            eeHostAppFilesList[_currentIndex] = textBox_hostFile.Text;
        }

        // ################# DO NOT MODIFY #################
        private void textBox_configFile_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            eeHostConfigFilesList[_currentIndex] = textBox_configFile.Text;
        }

        // ################# DO NOT MODIFY #################
        private void numericUpDown_serverPort_ValueChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // The server port control limits the value to 0–100000.
            eeServerPortsList[_currentIndex] = (int)numericUpDown_serverPort.Value;
        }

        // ################# DO NOT MODIFY #################
        private void numericUpDown_EEGLODate_ValueChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            eeGLODateList[_currentIndex] = (int)numericUpDown_EEGLODate.Value;
        }

        // ################# DO NOT MODIFY #################
        private void button_browseHost_Click(object sender, EventArgs e)
        {
            // A chosen path goes into the text box, whose TextChanged handler stores it for the
            // current DUT. Cancelling the dialog leaves the value unchanged.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "File Locator";
            openFileDialog.Filter = "Exe File (*.exe)|*.exe|All files (*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_hostFile.Text = openFileDialog.FileName;
            }
        }

        // ################# DO NOT MODIFY #################
        private void button_browseConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "File Locator";
            openFileDialog.Filter = "Text File (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_configFile.Text = openFileDialog.FileName;
            }
        }

        // ################# DO NOT MODIFY #################
        private void comboBox_eeStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Stores the position, not the text, matching how loadConfig selects by index. A
            // cleared selection stores -1.
            eeStoragesList[_currentIndex] = comboBox_eeStorage.SelectedIndex;
        }

        // ################# DO NOT MODIFY #################
        private void comboBox_eeDlBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Stored as an int, so the saved EE_DOWNLOAD_BAUD holds the number shown; for example,
            // "460800" becomes 460800.
            comboBox_eeDlBaud.Text = comboBox_eeDlBaud.Items[comboBox_eeDlBaud.SelectedIndex].ToString();
            eeDlBaudsList[_currentIndex] = Convert.ToInt32(comboBox_eeDlBaud.Text);
        }

        // ################# DO NOT MODIFY #################
        private void textBox_GPSAuthCode_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            // Auth codes are kept as typed and saved comma-joined with the other DUTs' codes.
            eeGPSAuthCodesList[_currentIndex] = textBox_GPSAuthCode.Text;
        }

        // ################# DO NOT MODIFY #################
        private void textBox_GLOAuthCode_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            eeGLOAuthCodesList[_currentIndex] = textBox_GLOAuthCode.Text;
        }

        /// <summary>
        /// The folder boxes start with designer text, but loadConfig replaces it with the stored
        /// entry or its fallback before _isloaded turns true.
        /// </summary>
        private void textBox_gloFolder_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            eeGLOFoldersList[_currentIndex] = textBox_gloFolder.Text;
        }

        // ################# DO NOT MODIFY #################
        private void textBox_gpsFolder_TextChanged(object sender, EventArgs e)
        {
            // Check if form is still loading and skip value changed
            if (!_isloaded)
            {
                return;
            }
            eeGPSFoldersList[_currentIndex] = textBox_gpsFolder.Text;
        }
        #endregion

    }
}
