/*
 * Turns a captured IQ file into a spectrum analysis for this form and charts it, and shows the
 * live status of an IQ data collection. The paint handler reads buffer counters and a timeout flag
 * from comm and sets the status label and buttons from them. The plot button checks that the file
 * path exists, then runs one of four processing routines chosen by radio buttons. The TM9a 8fo
 * routine shown validates the form inputs into fields, finds the reference tone and derives
 * frequency error, C/No, system equivalent noise, a calibrated dBm spectrum and a ranked spur
 * list. createChart and PlotTSXCalibration only read the fields a processing run leaves behind, so
 * they give results only after a run succeeds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

using System.Linq;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM9 : Form
    {
        /// <summary>
        /// Rebuilds the collection status from comm's counters on every repaint and tests them in
        /// priority order: timeout first, then completion (a nonzero received count equal to the
        /// expected count), then in progress (fewer received than a nonzero expected count). Any
        /// other combination, such as zero buffers expected, leaves the controls as they were.
        /// Nothing changes while comm is null or the collection has been cancelled.
        /// </summary>
        private void Panel_IQDataCollStatus_Paint(object sender, PaintEventArgs e)
        {
            if (comm != null && (!_isIQdataCollectionCancelled)) //only if datalogger start is requested
            {
                if (comm.IQdatalogTimeout_TM9ByCWCFG)
                {
                    label_collectionStatus.Text = "Timed Out";
                    button_outFileLink.Text = "";
                    button_outFileLink.Enabled = false;
                    button_startCollection.Enabled = true;
                }
                else if ((comm.IQNumBufferRcvd_TM9ByCWCFG != 0) && (comm.IQNumBufferRcvd_TM9ByCWCFG == comm.IQNumBuffersExpected_TM9ByCWCFG))
                {
                    // On completion the link button shows _filePath_IQ and becomes clickable, and
                    // start is re-enabled. Clearing _IsIQAutoDetectOn means the auto-detect
                    // message is not shown again unless something sets the flag once more.
                    label_collectionStatus.Text = "IQ data collection completed, data saved in:";
                    button_outFileLink.Text = _filePath_IQ;
                    button_outFileLink.Enabled = true;
                    button_startCollection.Enabled = true;
                    _IsIQAutoDetectOn = false;
                }
                else if ((comm.IQNumBuffersExpected_TM9ByCWCFG != 0) && (comm.IQNumBufferRcvd_TM9ByCWCFG < comm.IQNumBuffersExpected_TM9ByCWCFG))
                {
                    button_outFileLink.Text = "";
                    button_outFileLink.Enabled = false;

                    // The status text is chosen in priority order: the auto-detect message, then a
                    // blank label when auto-detect off was selected, then the counted message.
                    if (_IsIQAutoDetectOn)
                    {
                        label_collectionStatus.Text = string.Format("Auto Detection Mode On");
                    }
                    else if (_isAutoDetectOffSelected)
                    {
                        label_collectionStatus.Text = string.Format("");
                    }
                    else if (comm.IQNumBuffersExpected_TM9ByCWCFG != 100)
                    {
                        // The count shown is the one-based number of the buffer being captured.
                        // For example, with 2 of 5 buffers received the label reads "capturing 3
                        // of 5".
                        label_collectionStatus.Text = string.Format("IQ data capture in progress: capturing {0} of {1}...",
                            comm.IQNumBufferRcvd_TM9ByCWCFG + 1, comm.IQNumBuffersExpected_TM9ByCWCFG);
                    }
                    else
                    {
                        label_collectionStatus.Text = "IQ Data capture in progress...";
                    }
                }
            }
        }

        /// <summary>
        /// Opens Explorer on the folder that holds the IQ output file. The folder is everything
        /// before the last backslash, so "C:\data\cap.bin" gives "C:\data". A path with no
        /// backslash makes LastIndexOf return -1, so Substring throws and the catch shows the
        /// exception text.
        /// </summary>
        private void button_outFileLink_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path returns without opening anything.
                if (_filePath_IQ == string.Empty)
                {
                    return;
                }
                string folderpath = _filePath_IQ.Substring(0, _filePath_IQ.LastIndexOf("\\"));
                System.Diagnostics.Process.Start("explorer.exe", folderpath); //show new file
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in IQ data folder opening:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Checks the file path, clears the chart, runs the processing routine picked by the radio
        /// buttons and charts the fields that routine fills.
        /// </summary>
        private void button_Plot_Click(object sender, EventArgs e)
        {
            string _filepath = toolStripTextBox_FilePath.Text;
            //check source path ok?

            if (!System.IO.File.Exists(_filepath))
            {
                MessageBox.Show("File does not exist, please enter a valid file path", "Error");
                return;
            }
            ClearGraph();
            bool ret = false;
            // The TM9B radio selects the b routines, otherwise the a routines are used. The 2fo
            // radio selects 2fo, otherwise 8fo is used. The TM9a 8fo routine returns false when
            // input validation or getPowerSpectrum fails, and in that case nothing is charted.
            if (radioButton_TM9B.Checked)
            {
                ret = radioButton_2fo.Checked ? IQ_Proc_TM9b_2fo() : IQ_Proc_TM9b_8fo();
            }
            else
            {
                ret = radioButton_2fo.Checked ? IQ_Proc_TM9a_2fo() : IQ_Proc_TM9a_8fo();
            }
            if (!ret)
            {
                return;
            }
            // _numCaptures and _captureSize are assigned by checkparameterRange inside the
            // processing routine, so this call is only valid after a successful run.
            createChart(_numCaptures, _captureSize);
            splitContainer1.Refresh();
        }

        /// <summary>
        /// Runs the TM9a 2fo DSP routine without plotting and returns its results through the ref
        /// parameters. On failure it returns before assigning anything, so the caller's variables
        /// keep their incoming values and no report is written.
        /// </summary>
        public void PlotTSXCalibration(ref double DetectedRefToneFreq_kHz,
            ref double BB_FreqError_Hz,
            ref double LO_FreqError_Hz,
            ref double LO_FreqError_ppb,
            ref double FreqResolution_Hz,
            ref double SystemEquivalentNoise_dB)
        {
            bool ret = IQ_Proc_TM9a_2fo_dsp();
            if (!ret)
            {
                return;
            }

            DetectedRefToneFreq_kHz = _detected_ref_tone_freq_Hz / 1000;
            BB_FreqError_Hz = _frequency_error_Hz;
            // The LO error is the baseband error with its sign flipped. The ppb value divides by
            // 1.571424e9 and scales by 1e9. For example, a 100 Hz baseband error gives -100 Hz on
            // the LO, which is about -63.6 ppb.
            LO_FreqError_Hz = -_frequency_error_Hz;
            LO_FreqError_ppb = LO_FreqError_Hz / 1.571424e+09 * 1.0e9;
            FreqResolution_Hz = _freq_res_Hz;
            SystemEquivalentNoise_dB = _system_Equivalent_Noise_dB;

            // Every ".bin" in the path becomes "_report.txt", so cap.bin gives cap_report.txt. A
            // path without ".bin" stays unchanged.
            _filepath_tm9_Report = _filePath_IQ.Replace(".bin", "_report.txt");
            generateReport_TM9a();

        }

        private void toolStripButton_Plot_Click(object sender, EventArgs e)
        {

        }

        private void ClearGraph()
        {
            splitContainer1.Refresh();
        }

        /// <summary>
        /// Draws four series from the last processing run: the spectrum, a flat noise floor, a flat
        /// spur threshold and the spur points. In TM9a mode it also draws the reference tone point.
        /// The chart needs title 0, chart area 0 and at least five series. Each source array must
        /// hold at least capsize entries, because capsize sets how many bins are copied.
        /// </summary>
        private void createChart(uint row, uint capsize)
        {
            double ax_min_plot = -4093;
            double ax_max_plot = 4093;
            double ax_ymin_plot = -100;
            double ax_ymax_plot = 0;
            // Parsing stops at the first unreadable box. Boxes read before it keep their parsed
            // values, the rest keep the defaults (±4093 kHz on X, -100 to 0 dB on Y), and drawing
            // continues after the message.
            try
            {
                ax_min_plot = System.Convert.ToDouble(toolStripTextBox_Min.Text);
                ax_max_plot = System.Convert.ToDouble(toolStripTextBox_Max.Text);
                ax_ymin_plot = System.Convert.ToDouble(toolStripTextBox_Ymin.Text);
                ax_ymax_plot = System.Convert.ToDouble(toolStripTextBox_Ymax.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: " + ex.ToString());
            }
            // Each early return leaves the chart's existing series as they were.
            if (_arr_freq_axis_Hz == null)
            {

                return;
            }

            bool is_tm9a = radioButton_TM9A.Checked;
            if ((is_tm9a && _true_power_spectrum_density_dBm_per_RBW == null
                || (!is_tm9a) && _true_power_spectrum_density_dBm_per_RBW_TM9b == null))
            {
                return;
            }

            //Plotting the original power spectrum

            double[] arr_PW_dB_per_RBW = new double[capsize];
            double[] plot_Freq_kHz = new double[capsize];

            double[] arr_noise_Floor_dBm = new double[capsize];
            double[] arr_spur_threshold = new double[capsize];

            // TM9a plots against _Displayed_freq_axis_Hz, which is shifted by the measured
            // frequency error so the reference tone sits at its configured offset. TM9b plots
            // against the unshifted axis. The noise floor and threshold are the same in every bin,
            // so they draw as horizontal lines.
            if (is_tm9a)
            {
                for (int i = 0; i < (int)capsize; i++)
                {
                    //for TM9a, plot the frequency offset corrected spectrum                    
                    plot_Freq_kHz[i] = _Displayed_freq_axis_Hz[i] / 1.0e+3;
                    arr_PW_dB_per_RBW[i] = _true_power_spectrum_density_dBm_per_RBW[i];
                    arr_noise_Floor_dBm[i] = _noise_Floor_dBm;
                    arr_spur_threshold[i] = _noise_Floor_dBm + _SpurDetectThreshold_dB_above_NFloor;

                }
            }
            else
            {
                for (int i = 0; i < (int)capsize; i++)
                {
                    plot_Freq_kHz[i] = _arr_freq_axis_Hz[i] / 1.0e+3;
                    arr_PW_dB_per_RBW[i] = _true_power_spectrum_density_dBm_per_RBW_TM9b[i];
                    arr_noise_Floor_dBm[i] = _noise_Floor_dBm_TM9b;
                    arr_spur_threshold[i] = _noise_Floor_dBm_TM9b + _SpurDetectThreshold_dB_above_NFloor;
                }
            }

            //Plotting the spurs
            int x_capsize = 0;
            // A null spur list returns before any series is written, so the spectrum is not drawn
            // either. In TM9a mode the count comes from _list_of_spurs_above_threshold_Hz but the
            // values come from the displayed list. The 8fo routine allocates both lists with the
            // same length.
            if (is_tm9a)
            {
                if (_list_of_spurs_above_threshold_Hz == null)
                {
                    return;
                }

                x_capsize = _list_of_spurs_above_threshold_Hz.Length;
            }
            else
            {
                if (_list_of_spurs_above_threshold_Hz_TM9b == null)
                {
                    return;
                }
                x_capsize = _list_of_spurs_above_threshold_Hz_TM9b.Length;
            }
            double[] plot_spur_freq_kHz = new double[x_capsize];
            double[] plot_spur_power_dBm = new double[x_capsize];

            if (is_tm9a)
            {
                for (int i = 0; i < (int)x_capsize; i++)
                {
                    plot_spur_freq_kHz[i] = _DisPlayed_list_of_spurs_above_threshold_Hz[i] / 1.0e+3;
                    plot_spur_power_dBm[i] = _list_of_spurs_above_threshold_dBm[i];
                }
            }
            else
            {
                for (int i = 0; i < (int)x_capsize; i++)
                {
                    plot_spur_freq_kHz[i] = _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] / 1.0e+3;
                    plot_spur_power_dBm[i] = _list_of_spurs_above_threshold_dBm_TM9b[i];
                }
            }

            // The title letter follows the mode, and the Y axis title shows the bin resolution
            // rounded to whole hertz.
            TM9Chart.Titles[0].Text = string.Format("Baseband Spectrum (TM9{0})",is_tm9a? "a":"b");
            TM9Chart.ChartAreas[0].AxisX.Title = "Frequency (kHz)";
            TM9Chart.ChartAreas[0].AxisY.Title = string.Format("Baseband Spectrum (dBm-RBW)  [RBW={0:F0}Hz]", _freq_res_Hz);

            //calculate ax interval
            var nIntervals = 6;
            // The int cast applies to the span before the division, so integer division follows.
            // The default span 8186 divided by 6 gives gridlines every 1364 kHz, and the Y span
            // 100 divided by 5 gives 20 dB.
            var ax_interval = (int)(ax_max_plot - ax_min_plot) /nIntervals; 
            var ay_interval = (int)(ax_ymax_plot - ax_ymin_plot) / 5; //changed to 5 intervals
            TM9Chart.ChartAreas[0].AxisX.Interval = ax_interval;
            TM9Chart.ChartAreas[0].AxisY.Interval = ay_interval;
            //plot
            TM9Chart.Series[0].Points.Clear();
            // Series 0 carries the calibrated dBm-per-RBW spectrum as a fast line. Series 1 and 2
            // share its X values.
            TM9Chart.Series[0].Points.DataBindXY(plot_Freq_kHz, arr_PW_dB_per_RBW);            
            TM9Chart.Series[0].Name = "Power Spectrum Density";
            TM9Chart.Series[0].Color = Color.Blue;
            TM9Chart.Series[0].BorderWidth = 1;
            TM9Chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

            TM9Chart.Series[1].Points.DataBindXY(plot_Freq_kHz, arr_noise_Floor_dBm);
            TM9Chart.Series[1].Name = "Noise Floor";
            TM9Chart.Series[1].Color = Color.Crimson;
            TM9Chart.Series[1].BorderWidth = 1;
            TM9Chart.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

            TM9Chart.Series[2].Points.DataBindXY(plot_Freq_kHz, arr_spur_threshold);
            TM9Chart.Series[2].Name = "Spur Threshold";
            TM9Chart.Series[2].Color = Color.DarkOliveGreen;
            TM9Chart.Series[2].BorderWidth = 1;
            TM9Chart.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

            TM9Chart.Series[3].Points.DataBindXY(plot_spur_freq_kHz, plot_spur_power_dBm);
            TM9Chart.Series[3].Name = "Spur (dBm)";
            TM9Chart.Series[3].Color = Color.Green;
            TM9Chart.Series[3].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;

            // The tone is plotted at the detected frequency minus the error. Because the error is
            // the detected frequency minus the configured offset, this equals the offset. For
            // example, detected 100.25 kHz with a 100 kHz offset gives a 250 Hz error and a point
            // at 100 kHz. Series 4 is written only in TM9a mode.
            if (is_tm9a)
            {
                double[] corr_ref_tone_freq = new double[1];
                corr_ref_tone_freq[0] = (_detected_ref_tone_freq_Hz - _frequency_error_Hz) / 1.0e+3;
                double[] ref_tone_power = new double[1];
                ref_tone_power[0] = _reference_tone_power_dBm;
                TM9Chart.Series[4].Points.DataBindXY(corr_ref_tone_freq, ref_tone_power);
                TM9Chart.Series[4].Name = "Reference Tone";
                TM9Chart.Series[4].Color = Color.Red;
                TM9Chart.Series[4].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;

            }

            // The axis limits are applied last, from the parsed or default values.
            TM9Chart.ChartAreas[0].AxisX.Minimum = ax_min_plot;
            TM9Chart.ChartAreas[0].AxisX.Maximum = ax_max_plot;
            TM9Chart.ChartAreas[0].AxisY.Minimum = ax_ymin_plot;
            TM9Chart.ChartAreas[0].AxisY.Maximum = ax_ymax_plot;
        }

        /// <summary>
        /// Returns the carrier frequency used to turn the frequency error into ppm. Any plan not
        /// listed keeps the GPS value, and both GLONASS plan variants share one value.
        /// </summary>
        private double getL1FrequencyHz()
        {
            double LO_Frequency_Hz = 1.57542e+09;//GPS L1
            switch (_currentFreqPlan)
            {
                case FreqPlans.GPS:
                    LO_Frequency_Hz = 1.57542e+09;//GPS L1
                    break;
                case FreqPlans.GLO5t:
                case FreqPlans.GLO5xp:
                    LO_Frequency_Hz = 1.602e+09;//Glonnass L1 (base)
                    break;
                case FreqPlans.BDS:
                    LO_Frequency_Hz = 1.561098e+09;//BDS L1
                    break;
            }
            return LO_Frequency_Hz;
        }

        /// <summary>
        /// Reads and checks the form inputs in a fixed order. The first bad field shows a message
        /// and returns false. Fields assigned before that point keep their new values.
        /// </summary>
        private bool checkparameterRange()
        {
            try
            {
                // The capture size combo is in units of 1024 bins, so "8" gives 8192. Text that is
                // negative or not a number throws during conversion and is caught.
                _captureSize = 1024u * System.Convert.ToUInt32(comboBox_CaptureSize.Text);
                _numCaptures = System.Convert.ToUInt32(comboBox_numCaptures.Text);
                //Convert erorr checking
            }
            catch
            {
                MessageBox.Show("Invalid capture size or number of capture info", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                //-----Spur detection-------------------------

                _SpurDetectThreshold_dB_above_NFloor = System.Convert.ToDouble(textBox_SpurDet_dB.Text);
                //Convert erorr checking
            }
            catch
            {
                MessageBox.Show("Invalid Spur Detection Threshold", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The spur threshold must lie between 0 and 20 dB above the noise floor, with both
            // ends allowed.
            if (_SpurDetectThreshold_dB_above_NFloor < 0 || _SpurDetectThreshold_dB_above_NFloor > 20.0)
            {
                //data range checking
                MessageBox.Show("Invalid Spur Detection Threshold", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //-----assumed for C/No, then estimate of OSP-SEN-----
            if (radioButton_TM9A.Checked)
            {
                try
                {
                    _reference_tone_power_dBm = System.Convert.ToDouble(textBox_RefTonePow.Text);
                    //Convert erorr checking
                }
                catch
                {
                    MessageBox.Show("Invalid Reference tone power", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The reference tone power must be between -130 and -105 dBm, with both ends
                // allowed.
                if (_reference_tone_power_dBm < -130 || _reference_tone_power_dBm > -105)
                {
                    //data range checking
                    MessageBox.Show("Invalid Reference tone power", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                try
                {
                    // The offset is entered in kHz and stored in Hz, so 100 becomes 100000. The
                    // range check then allows ±4 MHz, which is ±4000 kHz as entered.
                    _reference_tone_offset_Hz = System.Convert.ToDouble(textBox_RefToneFreqOffset.Text) * 1e3;
                    //Convert erorr checking
                }
                catch
                {
                    MessageBox.Show("Invalid Reference tone frequency offset", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (_reference_tone_offset_Hz < -4.0e+6 || _reference_tone_offset_Hz > 4.0e+6)
                {
                    //data range checking
                    MessageBox.Show("Invalid Reference tone frequency offset", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    _assumedSEN_dB = System.Convert.ToDouble(textBox_AssumedSEN.Text);
                    //Convert erorr checking
                }
                catch
                {
                    MessageBox.Show("Invalid value for Assumed SEN", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            //-----Spur report-------------------------
            try
            {
                _NumberOfSpursToReport = System.Convert.ToUInt32(textBox_NumSpursToReport.Text);
                //Convert erorr checking
            }
            catch
            {
                MessageBox.Show("Invalid value for Number of highest spurs to report", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The value is unsigned, so only the upper limit of 200 takes effect. Negative text is
            // already rejected by the conversion above.
            if (_NumberOfSpursToReport < 0 || _NumberOfSpursToReport > 200)
            {
                //data range checking
                MessageBox.Show("Invalid Number of highest spurs to report", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Analyses the spectrum stored in row numalgs (equal to _numCaptures) of the power
        /// spectrum arrays and leaves its results in fields for createChart and the report. The
        /// report buttons are disabled first, so a failed run leaves them off.
        /// </summary>
        private bool IQ_Proc_TM9a_8fo()
        {
            //parameter range checking (capture size, num captures, offset, etc..)
            if (!checkparameterRange())
            {
                return false;
            }
            button_Report.Enabled = false;
            button_viewReport.Enabled = false;

            //-------------------creating FFT axis and crop params---------
            //0. Axis freq.arr

            uint capsize = _captureSize;
            uint numalgs = _numCaptures;
            uint i;
            // get_Freqaxis runs before getPowerSpectrum. Later steps read _freq_res_Hz and
            // power_Spectrum_Density_Watt_Hz_2Darr at row numalgs, so both must be ready once
            // getPowerSpectrum returns true.
            get_Freqaxis(capsize); //_arr_freq_axis_Hz is created

            //1. formulate X[k] and calculate CMPSDF
            if (!getPowerSpectrum())
            {
                return false;
            }

            //--------------- 2. crop extraction---------

            uint cnt_start = capsize / 2u; //since crop is +/- 2.5MHz, crop extractino is simple


            // The crop spans ±2.5 MHz around the center bin, and Floor keeps it inside that span.
            // For example, 8192 bins at 1 kHz resolution give 2500 bins each side: bins 1596 to
            // 6596, which is 5001 bins.
            uint idxa = cnt_start - (uint)Math.Floor(2.5e+6 / _freq_res_Hz);
            uint idxb = cnt_start + (uint)Math.Floor(2.5e+6 / _freq_res_Hz);
            uint numcrop_rx = idxb - idxa + 1;

            double[] arr_freq_axis_tmp = new double[numcrop_rx];
            double[] arr_power_spectrum_tmp = new double[numcrop_rx];
            for (i = 0; i < numcrop_rx; i++)
            {
                arr_freq_axis_tmp[i] = _arr_freq_axis_Hz[idxa + i];
                arr_power_spectrum_tmp[i] = power_Spectrum_Density_Watt_Hz_2Darr[numalgs, idxa + i];
            }

            //--------------- 3. noisefloor calc---------
            //noisefloor region: +/- 0.5 MHz around the center
            uint nfidxa = cnt_start - (uint)Math.Floor(.500e+6 / _freq_res_Hz);
            // The same scheme with ±0.5 MHz gives 500 bins each side at 1 kHz resolution, which is
            // 1001 bins.
            uint nfidxb = cnt_start + (uint)Math.Floor(.500e+6 / _freq_res_Hz);
            uint numcrop_nf = nfidxb - nfidxa + 1;
            double[] arr_power_spectrum_nf = new double[numcrop_nf];
            for (i = 0; i < numcrop_nf; i++)
            {
                arr_power_spectrum_nf[i] = power_Spectrum_Density_Watt_Hz_2Darr[numalgs, nfidxa + i];
            }
            //------------------- IF processing------------
            //-------------------4. power normalizaiton --------------------
            //we need to identify low values across TM9 band, to be used for normalization
            //remove large spikes, calculate noise floor
            double spur_threshold = getspurdetectThreshold(numcrop_rx, arr_power_spectrum_tmp);

            //index of samples below the spur threshold
            uint[] nf_idx = new uint[numcrop_rx];
            // Indices of crop bins below the threshold from getspurdetectThreshold are packed into
            // the front of nf_idx. numnf_idx counts how many are valid.
            uint numnf_idx = 0;
            for (i = 0; i < numcrop_rx; i++)
            {
                if (arr_power_spectrum_tmp[i] < spur_threshold)
                {
                    nf_idx[numnf_idx] = i;
                    numnf_idx++;
                }
            }

            //--- get rid of the spikes in power spectrum 
            double[] arr_nf = new double[numnf_idx];
            for (i = 0; i < numnf_idx; i++)
            {
                arr_nf[i] = arr_power_spectrum_tmp[nf_idx[i]];
            }

            //---------------
            //----------------6. TM9 floor estimate ------

            Analysis.Stats objStats = new Analysis.Stats();

            double TM9_nFloor_Mean = objStats.Stats_Mean(arr_nf);
            double TM9_nFloor_Med = objStats.Stats_Mean(arr_power_spectrum_tmp);

            //the final value is taken from the noise floor estimate within 0.5 MHz of the center frequency

            //get rid of the spikes in power spectrum 
            uint[] nfna_idx = new uint[numcrop_nf];
            // Near-center bins are filtered against the same threshold, so spurs close to the
            // center do not raise the floor.
            uint numnfna_idx = 0;
            for (i = 0; i < numcrop_nf; i++)
            {
                if (arr_power_spectrum_nf[i] < spur_threshold)
                {
                    nfna_idx[numnfna_idx] = i;
                    numnfna_idx++;
                }
            }

            double[] arr_nf_na = new double[numnfna_idx];
            for (i = 0; i < numnfna_idx; i++)
            {
                arr_nf_na[i] = arr_power_spectrum_nf[nfna_idx[i]];
            }

            // This linear mean of the near-center bins without spurs is the only floor estimate
            // used in the rest of the routine.
            double TM9_nFloor_Mean_near = objStats.Stats_Mean(arr_nf_na); //mean value of the samples below threshold

            //------------------7. cno and SEN of TM9-----------------------
            TM9_nFloor_Mean = Math.Log10(TM9_nFloor_Mean);
            TM9_nFloor_Med = Math.Log10(TM9_nFloor_Med);
            double TM9_nFloor_Mean_near_dB = 10 * Math.Log10(TM9_nFloor_Mean_near);
            // Subtracting 10·log10 of the resolution turns the per-bin floor into a per-hertz
            // value. For example, 1 kHz bins lower it by 30 dB.
            double powernFloor_dB = TM9_nFloor_Mean_near_dB - 10 * Math.Log10(_freq_res_Hz);    //---> report this as value

            //convert power spectrum to log scale (dB)
            double[] power_spec_db;
            power_spec_db = new double[numcrop_rx];
            for (i = 0; i < numcrop_rx; i++)
            {
                power_spec_db[i] = 10.0 * Math.Log10(arr_power_spectrum_tmp[i]);
            }

            //Ref Tone searching (phase noise etc in non-relevant region)
            //+/- 16 kHz around the expected reference tone
            double roi_halfwidth_Hz = 16000;


            //find actual FFT bin# from the ROI
            uint ref_tone_center_idx = (uint)(cnt_start + Math.Round(_reference_tone_offset_Hz / _freq_res_Hz));
            // The tone's expected bin is the center plus the offset in bins, rounded; Math.Round
            // sends midpoints to the even bin. The window half-width is rounded up. For example,
            // with a 100 kHz offset and 1 kHz bins the center is 4196 and the half-width 16, so
            // the window is bins 4180 to 4212, 33 bins.
            uint idxa_ROI = (uint)(ref_tone_center_idx - Math.Ceiling(roi_halfwidth_Hz / _freq_res_Hz));
            uint idxb_ROI = (uint)(ref_tone_center_idx + Math.Ceiling(roi_halfwidth_Hz / _freq_res_Hz));
            uint ROI_cropped_freqsamps = idxb_ROI - idxa_ROI + 1;

            //find the peak near the expected reference tone

            double[] powerspec_New_Watt_Hz_ROI_arr = new double[ROI_cropped_freqsamps];
            for (i = 0; i < ROI_cropped_freqsamps; i++)
            {
                powerspec_New_Watt_Hz_ROI_arr[i] = power_Spectrum_Density_Watt_Hz_2Darr[numalgs, idxa_ROI + i];
            }

            //FindPeak
            int actual_ref_peak_fft_pt = 0;
            // arrmax_dbl_1d returns the largest linear value and, through the ref argument, its
            // index within the window. Adding idxa_ROI turns that into an index on the full axis.
            _highest_peak_dB = arrmax_dbl_1d(powerspec_New_Watt_Hz_ROI_arr, ref actual_ref_peak_fft_pt);

            //raw IQ index
            int raw_IQ_ref_peak_fft_pt = (int)idxa_ROI + actual_ref_peak_fft_pt;

            //estimate frequency from this index
            _detected_ref_tone_freq_Hz = _arr_freq_axis_Hz[raw_IQ_ref_peak_fft_pt];

            //Frequency estimation and Calculation of Total frequency offset
            _frequency_error_Hz = _detected_ref_tone_freq_Hz - _reference_tone_offset_Hz;



            // The error is the detected frequency minus the configured offset. The ppm figure
            // divides it by the carrier of the current plan: 250 Hz over the GPS value gives about
            // 0.159 ppm.
            double LO_Frequency_Hz = getL1FrequencyHz();

            _frequency_error_ppm = _frequency_error_Hz / LO_Frequency_Hz * 1.0e+6;



            //shift the frequency axis by the frequency error for plotting
            _Displayed_freq_axis_Hz = new double[capsize];
            // The plotted axis is shifted by the error so the tone appears at its configured
            // offset.
            for (i = 0; i < capsize; i++)
            {
                _Displayed_freq_axis_Hz[i] = _arr_freq_axis_Hz[i] - _frequency_error_Hz;
            }

            //also, estimate cno at the detected reference tone

            uint ref_peak_sum_dB_pts = 5;
            // The tone power is summed over five bins, the peak and two on each side, in linear
            // units before conversion to dB. This counts energy in the neighbouring bins toward
            // the tone.
            uint ref_peak_sum_dB_pts_idxa = (uint)(raw_IQ_ref_peak_fft_pt - (ref_peak_sum_dB_pts - 1) / 2);
            uint ref_peak_sum_dB_pts_idxb = (uint)(raw_IQ_ref_peak_fft_pt + (ref_peak_sum_dB_pts - 1) / 2);
            double ref_peak_sum_dB = 0;
            for (i = ref_peak_sum_dB_pts_idxa; i <= ref_peak_sum_dB_pts_idxb; i++)
            {
                ref_peak_sum_dB += power_Spectrum_Density_Watt_Hz_2Darr[numalgs, i];
            }
            double ref_peak_sum_dB_pts_avg = 10 * Math.Log10(ref_peak_sum_dB);

            // C/No is the tone level in dB minus the per-hertz floor.
            _cno_at_baseband_dB_Hz = ref_peak_sum_dB_pts_avg - powernFloor_dB;

            double Convert_kTB_dBm = -173.9752; //Boltzmann constant * 290 kalvic in dBmHz

            //true system EN figure: (Ref_Osc_dBm - kTB(dBm)-C/No(dBHz))
            _system_Equivalent_Noise_dB = _reference_tone_power_dBm - Convert_kTB_dBm - _cno_at_baseband_dB_Hz;
            // The SEN is the tone power minus kTB minus C/No. For example, -120 dBm with a C/No of
            // 50 dB-Hz gives -120 + 173.9752 - 50, about 3.98 dB. Results below 0 are stored as 0.
            if (_system_Equivalent_Noise_dB < 0.0) //negative value is ridiculous
            {
                _system_Equivalent_Noise_dB = 0;
            }

            // Each bin is shifted by one offset chosen so that the five-bin tone sum equals the
            // configured tone power in dBm. Spur powers below use the same offset.
            _true_power_spectrum_density_dBm_per_RBW = new double[capsize];
            for (i = 0; i < capsize; i++)
            {
                //Ref+Equiv spec density: adjust power by the C/No, known from the pow peak above
                _true_power_spectrum_density_dBm_per_RBW[i] = _power_spectrum_density_dB_per_RBW_2DArr[numalgs, i] + _reference_tone_power_dBm - ref_peak_sum_dB_pts_avg;

            }

            // ----------- calculate presumaed noisefloor in conventional calculation (dBm) equiv. ----
            _noise_Floor_dBm_Hz = _reference_tone_power_dBm - _cno_at_baseband_dB_Hz;
            // With a -120 dBm tone and a C/No of 50 the floor is -170 dBm/Hz. Adding 30 dB for 1
            // kHz bins gives -140 dBm per bin.
            _noise_Floor_dBm = _noise_Floor_dBm_Hz + 10 * Math.Log10(_freq_res_Hz);


            //narrow-band peak in the arr_power-spec: clear the bins around the reference tone peak
            double[] powerspec_wide = new double[capsize];
            for (i = 0; i < capsize; i++)
            {
                powerspec_wide[i] = power_Spectrum_Density_Watt_Hz_2Darr[numalgs, i];//wide bandpass, no peak removed
            }

            // The tone's five bins are set to the minimum of the whole row, so the spur search
            // never picks the tone.
            double powerspec_min = arrMin_dbl_1d(powerspec_wide);
            for (i = ref_peak_sum_dB_pts_idxa; i <= ref_peak_sum_dB_pts_idxb; i++)
            {
                powerspec_wide[i] = powerspec_min;//exclude the narrow-band peak
            }

            //------------------9. Spur detection and reporting ------------
            //scan spurs
            //number of spurs of interest

            double[] list_of_spurs;
            list_of_spurs = new double[_NumberOfSpursToReport];

            double[] list_of_spurs_dBc;
            list_of_spurs_dBc = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_dBm;
            list_of_spurs_dBm = new double[_NumberOfSpursToReport];

            double[] list_of_spurs_freq;
            list_of_spurs_freq = new double[_NumberOfSpursToReport];

            // Each pass takes the current highest bin and sums up to five bins around it, clamped
            // to 0 through capsize-1. It then flattens those bins to the minimum, so the next pass
            // finds the next highest. Spurs therefore come out in falling order of peak bin. Zero
            // requested spurs leaves every list empty.
            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                int found_spur_index = 0;
                arrmax_dbl_1d(powerspec_wide, ref found_spur_index); //raw iq index
                int peak_skirt_a = (int)(found_spur_index - (ref_peak_sum_dB_pts - 1) / 2);
                if (peak_skirt_a < 0)
                {
                    peak_skirt_a = 0;
                }

                int peak_skirt_b = (int)(found_spur_index + (ref_peak_sum_dB_pts - 1) / 2);
                if (peak_skirt_b > (capsize - 1))
                {
                    peak_skirt_b = (int)capsize - 1;
                }

                double found_spur_dB = arrSum_dbl_1d(powerspec_wide, peak_skirt_a, peak_skirt_b);
                double found_spur_dB_pts_avg = 10 * Math.Log10(found_spur_dB);

                double found_spur_power = powerspec_wide[found_spur_index];
                double found_spur_dB_instpts_avg = 10 * Math.Log10(found_spur_power);

                list_of_spurs[i] = found_spur_dB_pts_avg - found_spur_dB_instpts_avg;

                //the absolute spur power is as follows ---------->-TRUE_SPUR_POWER(dBm)<------------
                //the power will be identical with TM9b input
                double true_spur_power = found_spur_dB_pts_avg + _reference_tone_power_dBm - ref_peak_sum_dB_pts_avg;

                // The frequency comes from the unshifted axis. The display shift is applied when
                // the spurs are kept below.
                double corrected_freq = _arr_freq_axis_Hz[found_spur_index];

                for (int j = peak_skirt_a; j <= peak_skirt_b; j++)
                {
                    powerspec_wide[j] = powerspec_min;//exclude this spur
                }

                list_of_spurs_freq[i] = corrected_freq;
                list_of_spurs_dBc[i] = found_spur_dB_pts_avg;
                list_of_spurs_dBm[i] = true_spur_power;
            }



            //cropping the spurs above the threshold
            double threshold_dBm = _noise_Floor_dBm + _SpurDetectThreshold_dB_above_NFloor;

            // The cutoff is the floor plus the threshold, so -140 dBm plus 6 dB gives -134 dBm.
            // Only spurs strictly above it are kept, in the order they were found.
            uint[] cropped_list_of_spurs_above_threshold_dBm_idx = new uint[_NumberOfSpursToReport];
            //count number of spurs above the noise floor


            uint cnt_cropped_list_of_spurs_above_threshold_dBm = 0;
            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                if (list_of_spurs_dBm[i] > threshold_dBm)
                {
                    cropped_list_of_spurs_above_threshold_dBm_idx[cnt_cropped_list_of_spurs_above_threshold_dBm] = i;
                    cnt_cropped_list_of_spurs_above_threshold_dBm++;
                }
            }

            uint numcropped_list_of_spurs_above_threshold_dBm = cnt_cropped_list_of_spurs_above_threshold_dBm;


            _list_of_spurs_above_threshold_dBm = new double[numcropped_list_of_spurs_above_threshold_dBm];
            _list_of_spurs_above_threshold_dBc = new double[numcropped_list_of_spurs_above_threshold_dBm];
            _list_of_spurs_above_threshold_Hz = new double[numcropped_list_of_spurs_above_threshold_dBm];

            _DisPlayed_list_of_spurs_above_threshold_Hz = new double[numcropped_list_of_spurs_above_threshold_dBm];

            for (i = 0; i < numcropped_list_of_spurs_above_threshold_dBm; i++)
            {
                _list_of_spurs_above_threshold_dBm[i] = list_of_spurs_dBm[cropped_list_of_spurs_above_threshold_dBm_idx[i]];
                // dBc is measured against the configured tone power: a -130 dBm spur with a -120
                // dBm tone gives -10 dBc.
                _list_of_spurs_above_threshold_dBc[i] = list_of_spurs_dBm[cropped_list_of_spurs_above_threshold_dBm_idx[i]] - _reference_tone_power_dBm;
                _list_of_spurs_above_threshold_Hz[i] = list_of_spurs_freq[cropped_list_of_spurs_above_threshold_dBm_idx[i]];
                // The displayed frequency gets the same shift as the plotted spectrum axis, so the
                // spur points line up with the curve.
                _DisPlayed_list_of_spurs_above_threshold_Hz[i] = _list_of_spurs_above_threshold_Hz[i] - _frequency_error_Hz;
            }

            //Updating UI
            textBox_cno.Text = _cno_at_baseband_dB_Hz.ToString("F1");
            // Results go to the text boxes with fixed decimals, and the tone frequency is shown in
            // kHz.
            textBox_SEN.Text = _system_Equivalent_Noise_dB.ToString("F1");
            textBox_noiseFloor.Text = _noise_Floor_dBm.ToString("F1");
            textBox_DetectedRefToneFreqkHz.Text = (_detected_ref_tone_freq_Hz / 1000.0).ToString("F3");
            textBox_FreqError_Hz.Text = _frequency_error_Hz.ToString("F1");
            textBox_FreqError_ppm.Text = _frequency_error_ppm.ToString("F3");
            textBox_FreqResolution_Hz.Text = _freq_res_Hz.ToString("F1");
            clear_spurViewGrid();
            int rowidx = 0;
            int colidx = 0;
            // The grid is cleared first, then gets one row per kept spur: a one-based number,
            // frequency in kHz, dBm and dBc. The grid therefore needs at least four columns.
            for (i = 0; i < (uint)_DisPlayed_list_of_spurs_above_threshold_Hz.Length; i++)
            {
                rowidx = spurViewGrid.Rows.Add();
                colidx = 0;
                spurViewGrid.Rows[rowidx].Cells[colidx++].Value = (i + 1).ToString();
                spurViewGrid.Rows[rowidx].Cells[colidx++].Value = (_DisPlayed_list_of_spurs_above_threshold_Hz[i] / 1.0e+3).ToString("F3");
                spurViewGrid.Rows[rowidx].Cells[colidx++].Value = (_list_of_spurs_above_threshold_dBm[i]).ToString("F1");
                spurViewGrid.Rows[rowidx].Cells[colidx++].Value = (_list_of_spurs_above_threshold_dBc[i]).ToString("F1");
            }


            //enable report button
            button_Report.Enabled = true;
            // Only the report button is re-enabled here; the view report button stays disabled.
            return true;
        }


    }



}
