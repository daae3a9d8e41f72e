/*
 * Handles the satellite-button, file-choosing, location-map and overlay-chart controls of the
 * analysis form, as one part of the partial class that also holds the shared plotting state. Each
 * satellite button's Click handler passes that button to setButtonColorFromDialog. Choosing files
 * opens the process dialog, then reads the chosen paths and a continue flag from clsGlobal. After
 * that it updates the path label and calls plotDataFromFiles before updateGUIAfterChoosingFile.
 * Refresh reapplies the optional multifix filter to _plotting1 and replots from memory. The
 * remaining handlers react to the selected tab or display mode, and the overlay chart keeps a
 * fixed set of named series.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

using SolraRel.General;
using SolraRel.Reporting;

using CommonUtilsClassLibrary;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : System.Windows.Forms.Form
	{
        /// <summary>
        /// Mirrors checkBox_PlotWithSeqNum; in this part of the class it is written only by that
        /// checkbox's CheckedChanged handler.
        /// </summary>
        private bool _isPlotBySequenceNum = false;
        /// <summary>
        /// Set by the choose-file handler when a second file path is given: true only if that file
        /// exists on disk, otherwise false.
        /// </summary>
        public bool _addSecondNavPlot = false;
        /// <summary>
        /// While true, the choose-file button shows a "Plotting in progress" message and returns
        /// without opening the dialog.
        /// </summary>
        private bool _processStatus = false;

        /// <summary>
        /// Panel1 hosts the location map: a right-click there may show the map context menu, and a
        /// radius change invalidates it so it repaints.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Satellite buttons: 31 for SV2 to SV32, 24 for GLO1 to GLO24 and 17 for SBAS122 to
        /// SBAS138, each with its own Click handler below.
        /// </summary>
        private Button button_SV17;
        private Button button_SV16;
        private Button button_SV15;
        private Button button_SV14;
        private Button button_SV13;
        private Button button_SV12;
        private Button button_SV11;
        private Button button_SV10;
        private Button button_SV9;
        private Button button_SV8;
        private Button button_SV7;
        private Button button_SV6;
        private Button button_SV5;
        private Button button_SV4;
        private Button button_SV3;
        private Button button_SV2;
        private Button button_SV23;
        private Button button_SV22;
        private Button button_SV21;
        private Button button_SV20;
        private Button button_SV19;
        private Button button_SV18;
        private Button button_SV32;
        private Button button_SV31;
        private Button button_SV30;
        private Button button_SV29;
        private Button button_SV28;
        private Button button_SV27;
        private Button button_SV26;
        private Button button_SV25;
        private Button button_SV24;
        private Button button_SBAS135;
        private Button button_SBAS137;
        private Button button_SBAS136;
        private Button button_SBAS134;
        private Button button_SBAS133;
        private Button button_SBAS132;
        private Button button_SBAS131;
        private Button button_SBAS129;
        private Button button_SBAS127;
        private Button button_SBAS125;
        private Button button_SBAS123;
        private Button button_SBAS122;
        private Button button_SBAS124;
        private Button button_SBAS126;
        private Button button_SBAS128;
        private Button button_SBAS130;
        private Button button_GLO24;
        private Button button_GLO23;
        private Button button_GLO22;
        private Button button_GLO21;
        private Button button_GLO20;
        private Button button_GLO19;
        private Button button_GLO18;
        private Button button_GLO17;
        private Button button_GLO16;
        private Button button_GLO15;
        private Button button_GLO14;
        private Button button_GLO13;
        private Button button_GLO12;
        private Button button_GLO11;
        private Button button_GLO10;
        private Button button_GLO9;
        private Button button_GLO8;
        private Button button_GLO7;
        private Button button_GLO6;
        private Button button_GLO5;
        private Button button_GLO4;
        private Button button_GLO3;
        private Button button_GLO2;
        private Button button_GLO1;
        private Button button_SBAS138;
        /// <summary>
        /// When checked, the Refresh button reads the two filter combo boxes and reapplies the
        /// multifix filter before replotting.
        /// </summary>
        private CheckBox checkBox_ApplyFilter;
        /// <summary>
        /// Only the SelectedIndex, not the item text, is used as the filter's upper bound; it is -1
        /// when nothing is selected, and that value is passed on unchanged.
        /// </summary>
        private ComboBox comboBox_filterTo;
        /// <summary>
        /// SelectedIndex becomes the filter's lower bound, read together with comboBox_filterTo on
        /// each Refresh.
        /// </summary>
        private ComboBox comboBox_filterFrom;
        /// <summary>
        /// Shown only on a right-click over splitContainer2.Panel1 while _dspMode is LocMap.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_LocationMapRightClick;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Holds the first file's full path, followed by ", " and the second file's bare name when
        /// a second file was chosen.
        /// </summary>
        private ToolStripLabel toolStripLabel_FilePath;
        private CheckBox checkBox_PlotWithSeqNum;
        /// <summary>
        /// Every item is cast to PlotItem when clicked, so only PlotItem objects may be added to
        /// this list.
        /// </summary>
        private ListBox listBox_SVs;
        /// <summary>
        /// RemoveOverlayChartSeries leaves the eight fixed GPS, GLO, SBAS and in-fix or in-track
        /// series on this chart and removes all other series.
        /// </summary>
        private Chart OverlayChart;

        public enum OverLayType
        {
            TTFF,
            SVINFIX,
            SV_FIX_TRACK,
            NAV_MODE,
            SV_CNO,
            NONE
        }

        /// <summary>
        /// The last filter bounds read from the combo boxes on Refresh; both start at 0 and keep
        /// their old values while the filter checkbox is unchecked.
        /// </summary>
        private int _filter_from = 0;
        private int _filter_to = 0;

        public enum MsgToPlot
        {
            Msg41,
            Msg69,
            Msg6701,
            Msg2,
            Msg6716,
            Msg4
        }

        public enum GlonassSvIdFormat
        {
            Freq,
            SlotFreq
        }

        /// <summary>
        /// Only the first two members have explicit values; the rest continue upward, so SVTracked
        /// is 2, LocMap is 4 and PowerMeasurement is 7.
        /// </summary>
        public enum displayMode
        {
            AvgCNO = 0,
            SVTraj = 1,
            SVTracked,
            NavAccu,
            LocMap,
            GoogleMap,
            SVStats,
            PowerMeasurement,
        }
        
        /// <summary>
        /// Current display mode; the location-map context menu depends on this being LocMap.
        /// </summary>
        private displayMode _dspMode;

        #region Visibility of SV, SBAS, GLONASS buttons
        /// <summary>
        /// Each handler passes its own named button field, not sender, so if a handler were wired
        /// to a different control it would still act on the button in its name.
        /// </summary>
        private void button_SV2_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV2);
        }

        private void button_SV3_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV3);
        }

        private void button_SV4_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV4);
        }

        private void button_SV5_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV5);
        }

        private void button_SV6_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV6);
        }

        private void button_SV7_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV7);
        }

        private void button_SV8_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV8);
        }

        private void button_SV9_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV9);
        }

        private void button_SV10_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV10);
        }

        private void button_SV11_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV11);
        }

        private void button_SV12_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV12);
        }

        private void button_SV13_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV13);
        }

        private void button_SV14_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV14);
        }

        private void button_SV15_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV15);
        }

        private void button_SV16_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV16);
        }

        private void button_SV17_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV17);
        }

        private void button_SV18_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV18);
        }

        private void button_SV19_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV19);
        }

        private void button_SV20_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV20);
        }

        private void button_SV21_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV21);
        }

        private void button_SV22_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV22);
        }

        private void button_SV23_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV23);
        }

        private void button_SV24_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV24);
        }

        private void button_SV25_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV25);
        }

        private void button_SV26_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV26);
        }

        private void button_SV27_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV27);
        }

        private void button_SV28_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV28);
        }

        private void button_SV29_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV29);
        }

        private void button_SV30_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV30);
        }

        private void button_SV31_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV31);
        }

        private void button_SV32_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV32);
        }

        /// <summary>
        /// GLONASS buttons follow the same pattern as the SV buttons, each forwarding its own
        /// field.
        /// </summary>
        private void button_GLO1_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO1);
        }

        private void button_GLO2_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO2);
        }

        private void button_GLO3_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO3);
        }

        private void button_GLO4_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO4);
        }

        private void button_GLO5_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO5);
        }

        private void button_GLO6_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO6);
        }

        private void button_GLO7_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO7);
        }

        private void button_GLO8_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO8);
        }

        private void button_GLO9_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO9);
        }

        private void button_GLO10_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO10);
        }

        private void button_GLO11_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO11);
        }

        private void button_GLO12_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO12);
        }

        private void button_GLO13_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO13);
        }

        private void button_GLO14_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO14);
        }

        private void button_GLO15_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO15);
        }

        private void button_GLO16_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO16);
        }

        private void button_GLO17_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO17);
        }

        private void button_GLO18_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO18);
        }

        private void button_GLO19_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO19);
        }

        private void button_GLO20_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO20);
        }

        private void button_GLO21_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO21);
        }

        private void button_GLO22_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO22);
        }

        private void button_GLO23_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO23);
        }

        private void button_GLO24_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_GLO24);
        }

        /// <summary>
        /// SBAS buttons 122 to 138 follow the same pattern as the SV and GLONASS buttons.
        /// </summary>
        private void button_SBAS122_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS122);
        }

        private void button_SBAS123_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS123);
        }

        private void button_SBAS124_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS124);
        }

        private void button_SBAS125_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS125);
        }

        private void button_SBAS126_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS126);
        }

        private void button_SBAS127_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS127);
        }

        private void button_SBAS128_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS128);
        }

        private void button_SBAS129_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS129);
        }

        private void button_SBAS130_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS130);
        }

        private void button_SBAS131_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS131);
        }

        private void button_SBAS132_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS132);
        }

        private void button_SBAS133_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS133);
        }

        private void button_SBAS134_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS134);
        }

        private void button_SBAS135_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS135);
        }

        private void button_SBAS136_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS136);
        }

        private void button_SBAS137_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS137);
        }

        private void button_SBAS138_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SBAS138);
        }
        #endregion
        
        #region Set file to read.

        /// <summary>
        /// Lets the user pick any file, starting in initialDir; the chosen path goes into the given
        /// text box only when the dialog returns OK, so Cancel leaves its text unchanged.
        /// </summary>
        public void FileBrowser(TextBox anything, string initialDir)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "File Locator";
            open.InitialDirectory = initialDir;
            open.Filter = "All files (*.*)|*.*";
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes, so later relative paths are not affected by the user's browsing.
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                SetTextBoxText(anything, open.FileName);
            }
        }


        /// <summary>
        /// Queues the text change through BeginInvoke on the text box's own UI thread and returns
        /// at once, so it may be called from a worker thread; the box's window handle must already
        /// exist, or BeginInvoke throws.
        /// </summary>
        public void SetTextBoxText(TextBox anything, string text)
        {
                anything.BeginInvoke(new EventHandler(delegate
                {
                    anything.Text = text;
                }));
        }

        

        /// <summary>
        /// The context menu appears only for a right-click made while the location map is the
        /// display mode; other buttons and modes are ignored.
        /// </summary>
        private void SplitContainer2Panel1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_dspMode == displayMode.LocMap)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // e.X and e.Y are relative to Panel1, so the menu opens exactly where the user
                    // clicked.
                    contextMenuStrip_LocationMapRightClick.Show(this.splitContainer2.Panel1, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Asks for a new location-map radius as text and stores it as an int, then repaints the
        /// map.
        /// </summary>
        private void setRadiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string radiusText = string.Empty;

            // SolraRelMsgBox.Show writes the entered text back through the ref argument; nothing
            // happens unless the user confirms with OK.
            if (SolraRelMsgBox.Show("Change Radius", "Enter Radius", ref radiusText) == DialogResult.OK)
            {
                try
                {
                    // Convert.ToInt32 turns "250" into 250; text such as "" or "abc" throws
                    // FormatException, and a value outside the int range throws OverflowException,
                    // leaving the old radius in place.
                    this._LocationMapRadius = Convert.ToInt32(radiusText);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Format("Error: {0}",exception.Message));
                }
                
                // The panel is invalidated even after a conversion error, so the map is simply
                // redrawn with whatever radius it already had.
                this.splitContainer2.Panel1.Invalidate();
            }
        }

        #endregion

        private void checkBox_PlotWithSeqNum_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_PlotWithSeqNum.Checked)
            {
                _isPlotBySequenceNum = true;
            }
            else
            {
                _isPlotBySequenceNum = false;
            }
        }

        /// <summary>
        /// Changing the overlay type rebuilds the SV list from the current _plotting1 data.
        /// </summary>
        private void listBox_OverlayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSVListBox(_plotting1);
        }

        /// <summary>
        /// Tab 0 refreshes the enabled state of the velocity, heading-error and heading radio
        /// buttons; tab 2 rebuilds the SV list; other tabs trigger nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                UpdateVelocityRadioButtonStatus();
                UpdateHeadingErrorRadioButtonStatus();
                UpdateHeadingRadioButtonStatus();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                updateSVListBox(_plotting1);
            }
        }

        /// <summary>
        /// Rebuilds the SV list only while tab 2 is selected, so the hidden overlay list is not
        /// refilled; switching to that tab rebuilds it anyway.
        /// </summary>
        private void updateSVListOnOverlayGUI()
        {
            if (tabControl1.SelectedIndex == 2)
            {
                updateSVListBox(_plotting1);
            }
        }

        private void toolStripButton_chooseFile_Click(object sender, EventArgs e)
        {
            // Refuses to start a new file selection while the in-progress flag is set, and tells
            // the user to wait.
            if (_processStatus == true)
            {
                System.Windows.Forms.MessageBox.Show("Plotting in progress. Please wait...", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            try
            {

            
            // Reuses the single process dialog instance from GetChildInstance, and creates a new
            // one only if that instance has been disposed, since a disposed form cannot be shown
            // again.
            frmMDIFileAnalysis_Process chooseFileGUI = frmMDIFileAnalysis_Process.GetChildInstance();
            if (chooseFileGUI.IsDisposed)
            {
                chooseFileGUI = new frmMDIFileAnalysis_Process();
            }
            chooseFileGUI.Owner = this.MdiParent;
            // ShowDialog blocks until the dialog closes; only after that are the clsGlobal values
            // it may have set read below.
            chooseFileGUI.ShowDialog();

            // Nothing is plotted or relabelled unless the dialog left ContinueForPloting true.
            if (clsGlobal.ContinueForPloting == true)
            {
                // Repaints the form after the modal dialog closes, before the plotting work that
                // follows.
                this.Refresh();

                // An empty second path means a single-file plot; otherwise the second file's
                // existence decides the second navigation plot flag.
                if (clsGlobal.File2forPloting != "")
                {
                    if (File.Exists(clsGlobal.File2forPloting))
                        _addSecondNavPlot = true;
                    else _addSecondNavPlot = false;

                    string filename_second = clsGlobal.File2forPloting;
                    // Keeps only the text after the last backslash: "dir\\run2.log" gives
                    // "run2.log", and a path without a backslash gives -1 + 1 = 0, keeping the
                    // whole string.
                    int index = filename_second.LastIndexOf('\\');
                    filename_second = filename_second.Substring(index + 1);  //file name without absolute path
                    toolStripLabel_FilePath.Text = clsGlobal.File1forPloting + ", " + filename_second;
                }
                else
                {
                    toolStripLabel_FilePath.Text = clsGlobal.File1forPloting;
                }
                // The GUI updates run after plotDataFromFiles, so they see whatever state that
                // call leaves in _plotting1.
                plotDataFromFiles();
                updateGUIAfterChoosingFile();
            }
            }
            catch (Exception exception)
            {
                // Any exception from the dialog, labelling or plotting steps is reported in a
                // message box instead of leaving the handler.
                MessageBox.Show(string.Format("Error: {0}", exception.Message), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Refreshes the same three radio-button states as selecting tab 0, plus the
        /// power-measurement list built from _plotting1.
        /// </summary>
        private void updateGUIAfterChoosingFile()
        {
            UpdateVelocityRadioButtonStatus();
            UpdateHeadingErrorRadioButtonStatus();
            UpdateHeadingRadioButtonStatus();
            updatePowerMeasureListBox(_plotting1);
        }

        /// <summary>
        /// Pauses the UI thread for 500 ms when the form closes, then returns.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Replots the data already in memory, optionally narrowing the multifix data to the
        /// selected range first; it does nothing when no data has been loaded.
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {
            if(_plotting1==null)
                return;

            if (checkBox_ApplyFilter.Checked)
            {
                try
                {
                    // The combo indexes are saved into the filter fields before the call, so they
                    // keep the last requested range even if filtering fails.
                    _filter_from = comboBox_filterFrom.SelectedIndex;
                    _filter_to = comboBox_filterTo.SelectedIndex;
                    getPlotData_6701_multifixes(ref _plotting1, _filter_from, _filter_to);
                }
                catch
                {
                    // A filtering error is reported but does not stop the refresh; the replot
                    // below still runs with whatever _plotting1 then holds.
                    MessageBox.Show("Error in reading multifix data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
            }

            // Message-to-plot-type mapping is updated before plotDataFromMemory so that the replot
            // uses the current selection.
            updateMsgtoPlottype();


            plotDataFromMemory();
            
        }


        private void button_Abort_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton_ClearGraph_Click_1(object sender, EventArgs e)
        {
            clearZedGraphs();
        }

        /// <summary>
        /// IndexFromPoint returns -1 when the click falls below the last item, and such clicks are
        /// ignored; any other hit forwards the list and index to that item's OnSelected.
        /// </summary>
        private void listBox_SVs_MouseClick(object sender, MouseEventArgs e)
        {
            int selIndex = this.listBox_SVs.IndexFromPoint(e.X, e.Y);
            if (selIndex != -1)
            {
                PlotItem plotItem = (PlotItem)this.listBox_SVs.Items[selIndex];
                plotItem.OnSelected(this.listBox_SVs, selIndex);
            }
        }

        /// <summary>
        /// Iterates over a ToList copy because removing series from the live collection during a
        /// foreach would throw.
        /// </summary>
        private void RemoveOverlayChartSeries()
        {
            foreach (Series seriestoremove in OverlayChart.Series.ToList())
            {
                if (seriestoremove.Name != "SV in Fix" && seriestoremove.Name != "GPS" && seriestoremove.Name != "GLO" && seriestoremove.Name != "SBAS" &&
                    seriestoremove.Name != "GPS in Fix" && seriestoremove.Name != "GLO in Fix" && seriestoremove.Name != "GPS in Track" && seriestoremove.Name != "GLO in Track")
                {
                    OverlayChart.Series.Remove(seriestoremove);
                }
            }
        }

        /// <summary>
        /// Returns a new seven-colour array on each call, so a caller can change its copy without
        /// affecting later calls.
        /// </summary>
        private Color[] GetColors()
        {
            Color[] colors = new System.Drawing.Color[7] { Color.Purple, Color.SpringGreen, Color.Blue, Color.Brown, 
                Color.DarkGreen, Color.DarkRed, Color.Orange };
            return colors;
        }
    }
}
