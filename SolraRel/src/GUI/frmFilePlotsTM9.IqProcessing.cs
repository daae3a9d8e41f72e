/*
 * Turns a recorded I/Q capture into an averaged, centred power spectrum and runs three spur tests
 * on it, writing results to the form's text boxes and spur grid. Each of the three test entry
 * points checks parameters, disables the report buttons, rebuilds the frequency axis and calls
 * getPowerSpectrum. That call leaves power_Spectrum_Density_Watt_Hz_2Darr (linear) and
 * _power_spectrum_density_dB_per_RBW_2DArr (dB) with one row per capture plus an averaged row at
 * index _numCaptures, and the tests read only that last row. Noise is the mean of bins under
 * getspurdetectThreshold's median-based threshold. Spurs are picked by repeatedly taking the
 * largest bin, summing five bins around it and overwriting them. TM9b scales the spectrum to an
 * assumed noise floor, while TM9a scales it to a located reference tone and also reports C/No,
 * system equivalent noise and frequency error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM9 : Form
    {
        #region TM9b_8fo Procedure
        /// <summary>
        /// spur test 
        /// </summary>
        /// <returns></returns>
        private bool IQ_Proc_TM9b_8fo()
        {
            // Runs the 8fo variant of TM9b. The noise mean is taken over a ±500 kHz window around
            // the centre bin, but the threshold that separates noise from signal comes from the
            // wider ±2.5 MHz window. A failed parameter check returns false before the buttons are
            // touched. A failed getPowerSpectrum returns false after both report buttons have
            // already been disabled.
            if (!checkparameterRange())
                return false;

            // Both report buttons are switched off first, and only button_Report is switched back
            // on at the end of a successful run, so any early return below leaves both off.
            button_Report.Enabled = false;
            button_viewReport.Enabled = false;

            int Tmark = Environment.TickCount;
            uint local_captureSize = _captureSize, local_numCaptures = _numCaptures, i;

            get_Freqaxis(local_captureSize);

            // The assumed floor per hertz is this constant plus _assumedSEN_dB, and the per-bin
            // value adds 10·log10 of the bin width. Example: _assumedSEN_dB = 3 and _freq_res_Hz =
            // 100 give -170.9752 dBm/Hz and -150.9752 dBm per bin. The floor uses settings only;
            // the measured spectrum is shifted onto it further down.
            double NFloor_1Hz_TM9b_dBm = -173.9752;
            _noise_Floor_dBm_Hz_TM9b = NFloor_1Hz_TM9b_dBm + _assumedSEN_dB;
            _noise_Floor_dBm_TM9b = _noise_Floor_dBm_Hz_TM9b + (10*Math.Log10(_freq_res_Hz)); 

           
            //get powerSpectrum Average
            if (!getPowerSpectrum())
                return false;

            //Find spurs within +/- 2.5 MHz
            uint temp_CaptureProp_firstIndex = (uint) (local_captureSize / 2) - (uint) Math.Floor(2500000.0 / _freq_res_Hz); 
            // The window bounds are symmetric about bin N/2. Example: _captureSize 131072 and
            // _freq_res_Hz 100 give 25000 bins each side, indices 40536 to 90536, 50001 bins in
            // all. The same span is used for the frequency copy and the power copy below.
            uint temp_CaptureProp_lastIndex = (uint) (local_captureSize / 2) + (uint) Math.Floor(2500000.0 / _freq_res_Hz);  
            uint temp_CaptureProp = (uint) (temp_CaptureProp_lastIndex - temp_CaptureProp_firstIndex + 1);

            // Copies of the averaged row (index local_numCaptures) and its axis values for the
            // wide window. Local index i maps to spectrum index temp_CaptureProp_firstIndex + i.
            double[] temp_freq_axis_Hz = new double[temp_CaptureProp];
            double[] temp_power_Spectrum_Density_Watt_Hz = new double[temp_CaptureProp];

            for (i = 0; i < temp_CaptureProp; i++)
            {
                temp_freq_axis_Hz[i] = _arr_freq_axis_Hz[temp_CaptureProp_firstIndex + i];
                temp_power_Spectrum_Density_Watt_Hz[i] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, temp_CaptureProp_firstIndex + i];
            }

            // select subarray +/- 500 kHz 
            temp_CaptureProp_firstIndex = (uint)(local_captureSize / 2) - (uint)Math.Floor(500000.0 / _freq_res_Hz); 
            // temp_CaptureProp_firstIndex is reused for the ±500 kHz window. With 100 Hz bins that
            // is 5000 bins each side, 10001 in all. This narrower window feeds the noise mean,
            // while the threshold still comes from the wide window.
            temp_CaptureProp_lastIndex = (uint)(local_captureSize / 2) + (uint)Math.Floor(500000.0 / _freq_res_Hz); 
            uint temp_CaptureProp_zoomin = temp_CaptureProp_lastIndex - temp_CaptureProp_firstIndex + 1;

            double[] temp_power_Spectrum_Density_Watt_Hz_zoomin = new double[temp_CaptureProp_zoomin];
            for (i = 0; i < temp_CaptureProp_zoomin; i++)
            {
                temp_power_Spectrum_Density_Watt_Hz_zoomin[i] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, temp_CaptureProp_firstIndex + i];
            }

            // Spur detection threshold from the median of the +/- 2.5 MHz spectrum
            double thresholdLow = getspurdetectThreshold(temp_CaptureProp, temp_power_Spectrum_Density_Watt_Hz);

            // Gather values below threshold to find average noise
            uint[] temp_LT_threshold_index = new uint[temp_CaptureProp];
            // Two-pass filter: indices of bins under the threshold are collected into an array
            // sized for the worst case, then exactly that many values are copied out. The
            // comparison is strict, so a bin equal to the threshold counts as signal.
            double[] temp_LT_threshold_val;
            uint temp_LT_threshold_numelem = 0;
            for (i = 0; i < temp_CaptureProp; i++)
            {
                if (temp_power_Spectrum_Density_Watt_Hz[i] < thresholdLow)
                {
                    temp_LT_threshold_index[temp_LT_threshold_numelem] = i;
                    temp_LT_threshold_numelem++;
                }
            }
            temp_LT_threshold_val = new double[temp_LT_threshold_numelem];

            for (i = 0; i < temp_LT_threshold_numelem; i++)
            {
                temp_LT_threshold_val[i] = temp_power_Spectrum_Density_Watt_Hz[temp_LT_threshold_index[i]];
            }

            SolraRel.Analysis.Stats mathStatistics = new SolraRel.Analysis.Stats();
            double temp_statistics_mean1 = mathStatistics.Stats_Mean(temp_LT_threshold_val);      
            double temp_statistics_mean_full_array = mathStatistics.Stats_Mean(temp_power_Spectrum_Density_Watt_Hz);

            // Gather zoomed-in values below threshold to find average noise
            uint[] temp_LT_threshold_zoomin_index = new uint[temp_CaptureProp_zoomin];
            uint temp_LT_threshold_zoomin_numelem = 0;
            // The zoomed bins are compared against thresholdLow, which comes from the ±2.5 MHz
            // median, not against a median of their own.
            for (i = 0; i < temp_CaptureProp_zoomin; i++)
            {
                if (temp_power_Spectrum_Density_Watt_Hz_zoomin[i] < thresholdLow)
                {
                    temp_LT_threshold_zoomin_index[temp_LT_threshold_zoomin_numelem] = i;
                    temp_LT_threshold_zoomin_numelem++;
                }
            }
            double[] temp_LT_threshold_zoomin_val = new double[temp_LT_threshold_zoomin_numelem];

            for (i = 0; i < temp_LT_threshold_zoomin_numelem; i++)
            {
                temp_LT_threshold_zoomin_val[i] = temp_power_Spectrum_Density_Watt_Hz_zoomin[temp_LT_threshold_zoomin_index[i]];
            }

            // Mean of the quiet zoomed bins in the relative linear scale getPowerSpectrum leaves,
            // where each row was divided by the value arrmax_dbl_2d returned for it.
            double temp_statistics_mean_zoomin = mathStatistics.Stats_Mean(temp_LT_threshold_zoomin_val);

            // Offset that moves the measured noise onto the assumed noise floor
            double temp_noise_mean_dB = 10 * Math.Log10(temp_statistics_mean_zoomin);
            // Offset in dB that moves the measured noise onto the assumed floor. Example: a noise
            // mean of 1e-7 is -70 dB, and a -150.9752 dBm floor gives an offset of -80.9752 dB, so
            // a bin at -10 dB becomes -90.9752 dBm.
            double temp_Nfloor_RBW_dB = _noise_Floor_dBm_TM9b - temp_noise_mean_dB;

            // Calc  True spectrum
            _true_power_spectrum_density_dBm_per_RBW_TM9b = new double[local_captureSize];
            // The field keeps the calibrated spectrum in dBm per bin. The local array holds the
            // same values in linear form, so neighbouring bins can be summed by power rather than
            // by dB.
            double[] true_power_spectrum_density_dB_per_RBW_TM9b = new double[local_captureSize];

            for (i = 0; i < local_captureSize; i++)
            {
                _true_power_spectrum_density_dBm_per_RBW_TM9b[i] = 
                    _power_spectrum_density_dB_per_RBW_2DArr[local_numCaptures, i] + temp_Nfloor_RBW_dB;
                // 10^(dBm/10) gives milliwatts, e.g. -90 dBm becomes 1e-9.
                true_power_spectrum_density_dB_per_RBW_TM9b[i] = Math.Pow(10, (_true_power_spectrum_density_dBm_per_RBW_TM9b[i] / 10));
            }

            double minval_positiveValue_1d_noRef;
            // The smallest linear value is the fill used to notch out found spurs. A notched bin
            // then never exceeds a real bin in later max searches, and it adds the least possible
            // power to a later sum.
            minval_positiveValue_1d_noRef = arrMin_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b);
            
            // Pick out spurs from most power to least
            int neighbor_left_n_Capture, neighbor_right_n_Capture;

            // Each spur's power is the sum of the peak bin and (5-1)/2 = 2 bins on each side.
            int numNeighborBins = 5;
            double[] list_of_spurs_temp_trueRefTone_TM9b = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_trueRefTone_TM9b = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_Hz_TM9b_temp = new double[_NumberOfSpursToReport];

            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                // Reset before every search, because arrmax_dbl_1d reports the peak's index
                // through this ref argument.
                int index_beginning_set = 0;

                int tempCH_put;
                double max;

                // Find the max element in the array
                arrmax_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b, ref index_beginning_set);
                tempCH_put = index_beginning_set;

                // set left and right side capture bins
                neighbor_left_n_Capture = tempCH_put - (numNeighborBins - 1) / 2;
                neighbor_right_n_Capture = tempCH_put + (numNeighborBins - 1) / 2;

                // get sum of left, right and capture arr 
                double tempSum = 0;
                // Clamp the five-bin window to the array ends. Example: a peak at index 1 gives
                // -1..3, clamped to 0..3, so four bins are summed. A peak at the last index keeps
                // only three.
                if (neighbor_left_n_Capture < 0) neighbor_left_n_Capture = 0;
                if (neighbor_right_n_Capture > local_captureSize - 1) neighbor_right_n_Capture = (int)local_captureSize - 1;
                // The window is summed in linear milliwatts, and its dB value is the spur power
                // that is compared and reported.
                tempSum = arrSum_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b, neighbor_left_n_Capture, neighbor_right_n_Capture);

                // Convert BW sum from Watts to dB
                double tempSum_dB = 10 * Math.Log10(tempSum);

                // db conversion of max
                max = true_power_spectrum_density_dB_per_RBW_TM9b[tempCH_put];

                double max_dB = 10 * Math.Log10(max);
                list_of_spurs_temp_trueRefTone_TM9b[i] = (tempSum_dB - max_dB); // this is unused variable.

                // Save and display BW sum
                double temp_list_of_spurs_above_threshold_trueRefTone_TM9b;
                temp_list_of_spurs_above_threshold_trueRefTone_TM9b = tempSum_dB;

                // Save and display Frequency of detected group
                double temp_list_of_spurs_above_threshold_Hz_TM9b;
                // The reported frequency is the axis value of the peak bin itself, not of the
                // centre of a clamped window.
                temp_list_of_spurs_above_threshold_Hz_TM9b = _arr_freq_axis_Hz[tempCH_put];

                // NOTCH out PEAK + BW values to enable finding next biggest peak in array
                // blocking out the sorted values in the max array
                for (int j = neighbor_left_n_Capture; j <= neighbor_right_n_Capture; j++)
                {
                    // Overwrite the whole window, both ends included, so the next pass finds the
                    // next-largest peak outside it. The filled bins stay in the array, so a later
                    // window that overlaps them sums the fill value there.
                    true_power_spectrum_density_dB_per_RBW_TM9b[j] = minval_positiveValue_1d_noRef;
                }
                // Results are stored by pick order, so index i is the i-th largest remaining peak
                // bin. The threshold filter below keeps this order.
                list_of_spurs_above_threshold_trueRefTone_TM9b[i] = temp_list_of_spurs_above_threshold_trueRefTone_TM9b;
                list_of_spurs_above_threshold_Hz_TM9b_temp[i] = temp_list_of_spurs_above_threshold_Hz_TM9b;
            }

            // Create table of spurs above threshold
            double threshold_dbc = _noise_Floor_dBm_TM9b + _SpurDetectThreshold_dB_above_NFloor;

            // The threshold is in dBm: the assumed floor plus the configured margin. Example:
            // -150.9752 dBm and a 10 dB margin accept spurs whose five-bin sum exceeds -140.9752
            // dBm.
            uint[] list_of_spur_location = new uint[_NumberOfSpursToReport];
            uint numSpursFound = 0;
            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                // Strictly greater. list_of_spur_location packs the pick indices of accepted spurs
                // at the front, and numSpursFound then sizes the result arrays.
                if (list_of_spurs_above_threshold_trueRefTone_TM9b[i] > threshold_dbc)
                {
                    list_of_spur_location[numSpursFound] = i;
                    numSpursFound++;
                }
            }

            // reporting
            _list_of_spurs_above_threshold_dBm_TM9b = new double[numSpursFound];
            _list_of_spurs_above_threshold_dBc_TM9b = new double[numSpursFound];
            _list_of_spurs_above_threshold_Hz_TM9b = new double[numSpursFound];
            _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b = new double[numSpursFound];

            for (i = 0; i < numSpursFound; i++)
            {
                // In TM9b the dBm and dBc lists hold the same five-bin sum. The grid turns the
                // second into dB above the noise floor by subtracting _noise_Floor_dBm_TM9b.
                _list_of_spurs_above_threshold_dBm_TM9b[i] = list_of_spurs_above_threshold_trueRefTone_TM9b[list_of_spur_location[i]];
                _list_of_spurs_above_threshold_dBc_TM9b[i] = list_of_spurs_above_threshold_trueRefTone_TM9b[list_of_spur_location[i]];
        
                _list_of_spurs_above_threshold_Hz_TM9b[i] = list_of_spurs_above_threshold_Hz_TM9b_temp[list_of_spur_location[i]];
                // TM9b applies no frequency correction, so the displayed frequency equals the
                // detected one.
                _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] = _list_of_spurs_above_threshold_Hz_TM9b[i];
            }

            // Display noise floors
            textBox_noiseFloor_TM9b.Text = _noise_Floor_dBm_TM9b.ToString("F1");

            textBox_FreqResolution_Hz_TM9b.Text = _freq_res_Hz.ToString("F1");
            
            //Clear DataGridView containing Spurs 
            clear_spurViewGrid();

            // Display Spurs as list
            int rowIndex = 0;
            int colIndex = 0;
            // One row per accepted spur. Cells are filled by position, so this order has to match
            // the column order set in loadDisplayColumnHeader: number, kHz, dBm, then the relative
            // column.
            for (i = 0; i < _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b.Length; i++)
            {
                rowIndex = spurViewGrid.Rows.Add();
                colIndex = 0;
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (i + 1).ToString(); // col 0 ; Spur num
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (_DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] / 1000).ToString("F3");  // col 1 ; Spur freq (kHz)
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = _list_of_spurs_above_threshold_dBm_TM9b[i].ToString("F1"); // col 2 ; Spur power (dBm)
                // Fourth column is the spur dBm minus the assumed floor. Example: -135.0 dBm over
                // a -150.9752 dBm floor shows as 16.0.
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (_list_of_spurs_above_threshold_dBc_TM9b[i] - _noise_Floor_dBm_TM9b).ToString("F1");
            }

            // Only button_Report comes back on; button_viewReport stays disabled here.
            button_Report.Enabled = true;
            return true;
        }
        #endregion

        #region IQ_Proc_TM9a_2fo
        /// <summary>
        /// spur test 
        /// </summary>
        /// <returns></returns>
        private bool IQ_Proc_TM9a_2fo()
        {
            // Runs TM9a in two steps. This method handles the parameter check and buttons, and
            // IQ_Proc_TM9a_2fo_dsp does all computation and text-box output. The spur grid is then
            // rebuilt from the _list_of_spurs_above_threshold_* fields that the dsp step set.
            if (!checkparameterRange())
                return false;

            button_Report.Enabled = false;
            button_viewReport.Enabled = false;

            // If the dsp step fails, nothing is redrawn and both report buttons stay disabled.
            if (!IQ_Proc_TM9a_2fo_dsp())
                return false;

            //Clear DataGridView containing Spurs 
            clear_spurViewGrid();

            // Display Spurs as list
            int rowIndex = 0;
            int colIndex = 0;
            // Uses the frequency-corrected display list. The fourth column is already relative to
            // the reference tone (dBc), so it is shown as is.
            for (uint i = 0; i < _DisPlayed_list_of_spurs_above_threshold_Hz.Length; i++)
            {
                rowIndex = spurViewGrid.Rows.Add();
                colIndex = 0;
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (i + 1).ToString(); // col 0 ; Spur num
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (_DisPlayed_list_of_spurs_above_threshold_Hz[i] / 1000).ToString("F3");  // col 1 ; Spur freq (kHz)
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = _list_of_spurs_above_threshold_dBm[i].ToString("F1"); // col 2 ; Spur power (dBm)
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = _list_of_spurs_above_threshold_dBc[i].ToString("F1");
            }

            button_Report.Enabled = true;

            return true;
        }


        /// <summary>
        /// spur test 
        /// </summary>
        /// <returns></returns>
        private bool IQ_Proc_TM9a_2fo_dsp()
        {
            // Measures the reference tone and the spurs on the averaged spectrum, and the order
            // matters. The noise mean comes first. Then the reference tone is located and its
            // five-bin sum becomes the scale for every later dBm value. Last, the tone is notched
            // out before the spur search so it is not listed as a spur. This method does not check
            // parameters; the caller does.
            int Tmark = Environment.TickCount;
            uint local_captureSize = _captureSize, local_numCaptures = _numCaptures, k;

            get_Freqaxis(local_captureSize);

            /// ********************************* NOISE FLOOR ESTIMATION SECTION ********************************* ///
            // Calculate average noise floor

            //get powerSpectrum Average
            if (!getPowerSpectrum())
                return false;

            // select subarray +/- 500 kHz 
            uint temp_CaptureProp_firstIndex = (uint)((local_captureSize / 2) - Math.Floor(500000.0 / _freq_res_Hz));
            // ±500 kHz window around bin N/2, used only for the noise estimate. With 100 Hz bins
            // it spans 10001 bins.
            uint temp_CaptureProp_lastIndex = (uint)((local_captureSize / 2) + Math.Floor(500000.0 / _freq_res_Hz));
            uint temp_CaptureProp = temp_CaptureProp_lastIndex - temp_CaptureProp_firstIndex + 1;
            double[] temp_power_Spectrum_Density_Watt_Hz_zoomin_200;
            temp_power_Spectrum_Density_Watt_Hz_zoomin_200 = new double[temp_CaptureProp];
            for (k = 0; k < temp_CaptureProp; k++)
            {
                temp_power_Spectrum_Density_Watt_Hz_zoomin_200[k] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, temp_CaptureProp_firstIndex + k];
            }

            // Spur detection threshold from the median power
            double temp_thresholdLow2 = getspurdetectThreshold(temp_CaptureProp, temp_power_Spectrum_Density_Watt_Hz_zoomin_200); 

            // Gather values below threshold to find average noise
            uint[] temp_LT_threshold_real_index = new uint[temp_CaptureProp];
            double[] temp_LT_threshold_real_val;
            uint temp_LT_threshold_real_numelem = 0;

            // Bins strictly under the median-based threshold count as noise, and their mean is the
            // noise level per bin.
            for (k = 0; k < temp_CaptureProp; k++)
            {
                if (temp_power_Spectrum_Density_Watt_Hz_zoomin_200[k] < temp_thresholdLow2)
                {
                    temp_LT_threshold_real_index[temp_LT_threshold_real_numelem] = k;
                    temp_LT_threshold_real_numelem++;
                }
            }
            temp_LT_threshold_real_val = new double[temp_LT_threshold_real_numelem];

            // get values less than threshold
            for (k = 0; k < temp_LT_threshold_real_numelem; k++)
            {
                temp_LT_threshold_real_val[k] = temp_power_Spectrum_Density_Watt_Hz_zoomin_200[temp_LT_threshold_real_index[k]];
            }

            // Calc mean of all
            SolraRel.Analysis.Stats mathStatistics = new SolraRel.Analysis.Stats();
            double temp_statistics_mean0 = mathStatistics.Stats_Mean(temp_power_Spectrum_Density_Watt_Hz_zoomin_200);
            double temp_statistics_mean1 = mathStatistics.Stats_Mean(temp_LT_threshold_real_val);
            
            // temp_SNR_mW and temp_SNR_dBm hold the mean noise per bin in the relative linear
            // scale and in dB. Subtracting 10·log10 of the bin width gives a per-hertz level.
            // Example: a mean of 1e-5 (-50 dB) with 100 Hz bins gives -70 dB/Hz.
            double temp_SNR_mW = temp_statistics_mean1;
            double temp_SNR_dBm = 10 * Math.Log10(temp_SNR_mW);
            double temp_BWResolution_inverse = 10 * Math.Log10(_freq_res_Hz);
            double temp_noise_Floor_dBm_Hz = temp_SNR_dBm - temp_BWResolution_inverse;
            
            // For convenience of let db's subtract instead of divide
            double[] temp_power_Spectrum_Density_Watt_Hz_db = new double[temp_CaptureProp];
            for (k = 0; k < temp_CaptureProp; k++)
                temp_power_Spectrum_Density_Watt_Hz_db[k] = 10 * Math.Log10(temp_power_Spectrum_Density_Watt_Hz_zoomin_200[k]);


            /// ********************************* SPUR DETECTION SECTION ********************************* ///
            // -------------------------------
            // Find spurs 1: locate the reference tone within +/- 16 kHz
            // -------------------------------
            double temp_BWsearchwindowHz = 16000; //16 kHz
            // Expected bin of the reference tone: the centre plus the configured offset in bins.
            // Example: an offset of 20000 Hz with 100 Hz bins is 200 bins above N/2.
            uint temp_captureSize = (uint)((_captureSize / 2) + Math.Round(_reference_tone_offset_Hz / _freq_res_Hz)); // expected bin of the reference tone
            // The search spans ±ceil(16000 / bin width) bins around that bin.
            // temp_captureSize_ref_Sig_High is the lower index and temp_captureSize_ref_Sig_Low
            // the upper. Example: 100 Hz bins give ±160 bins, a 321-bin window.
            uint temp_captureSize_ref_Sig_High = (uint)(temp_captureSize - Math.Ceiling(temp_BWsearchwindowHz / _freq_res_Hz));
            uint temp_captureSize_ref_Sig_Low = (uint)(temp_captureSize + Math.Ceiling(temp_BWsearchwindowHz / _freq_res_Hz));

            uint temp_n_CaptureProp = temp_captureSize_ref_Sig_Low - temp_captureSize_ref_Sig_High + 1;
            
            double[] temp_report_power_Spectrum_Density_Watt_Hz = new double[temp_n_CaptureProp];

            // get subarray of 32 kHz window bandwidth
            for (k = 0; k < temp_n_CaptureProp; k++)
                temp_report_power_Spectrum_Density_Watt_Hz[k] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, temp_captureSize_ref_Sig_High + k];

            // Determine index of highest peak of reference tone
            int snr_highest_peak_notch = 0; // start index should begin with zero
            // The returned peak value goes to _highest_peak_dB, and the ref argument receives the
            // index within the window. Adding the window start turns that index into a spectrum
            // index.
            _highest_peak_dB = arrmax_dbl_1d(temp_report_power_Spectrum_Density_Watt_Hz, ref snr_highest_peak_notch);
            int snr_highest_peak_index = (int)(temp_captureSize_ref_Sig_High + (snr_highest_peak_notch));

            // to above computed values, add +/- of frequency error to get best match between DUT and detected signals
            _detected_ref_tone_freq_Hz = _arr_freq_axis_Hz[snr_highest_peak_index];
            // Frequency error is the detected frequency minus the expected offset, so a positive
            // value means the tone sits above its configured place.
            _frequency_error_Hz = _detected_ref_tone_freq_Hz - _reference_tone_offset_Hz;
            double _detected_ref_tone_freq_kHz = _detected_ref_tone_freq_Hz / 1000;

            // *Must Recompute reference tone and frame peak to report and display
            double _L1_Freq_Hz = getL1FrequencyHz();
            // The error expressed in parts per million of the L1 frequency. Example: 50 Hz against
            // 1.5e9 Hz is about 0.0333 ppm.
            _frequency_error_ppm = _frequency_error_Hz / _L1_Freq_Hz * 1000000.0;

            // recalc Frequency values on vector
            _Displayed_freq_axis_Hz = new double[local_captureSize];
            // The display axis moves every bin by the error, so the detected tone appears at its
            // configured offset.
            for (k = 0; k < local_captureSize; k++)
                _Displayed_freq_axis_Hz[k] = _arr_freq_axis_Hz[k] - _frequency_error_Hz;

          
            // numNeighborBins neighborhood for peaks
            int numNeighborBins_labpc = 5;
            // Five-bin window centred on the tone peak, two bins on each side, with no clamping.
            int bins_snr_left_n_labpc = snr_highest_peak_index - (numNeighborBins_labpc - 1) / 2;
            int bins_snr_right_n_labpc = snr_highest_peak_index + (numNeighborBins_labpc - 1) / 2;

            // CN_Floor sum with BW of numNeighborBins_labpc
            double snr_sum_labpc = 0;
            // Summed in the linear averaged row. In dB this is the tone's power on the relative
            // scale, and it is the reference that maps this scale onto _reference_tone_power_dBm.
            for (k = (uint)bins_snr_left_n_labpc; k <= (uint)bins_snr_right_n_labpc; k++)
                snr_sum_labpc += power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, k];
            double snr_sum_db_labpc = 10 * Math.Log10(snr_sum_labpc);

            // Convert to dB         
            _cno_at_baseband_dB_Hz = snr_sum_db_labpc - temp_noise_Floor_dBm_Hz;
            // C/No is the tone power minus the noise per hertz. Both are on the same relative
            // scale, so the scaling cancels. System equivalent noise is tone dBm + 173.9752 -
            // C/No, held at 0 or above. Example: a tone sum of -1 dB and noise of -41 dB/Hz give
            // C/No 40 dB-Hz, and with a -130 dBm tone the SEN is 3.9752 dB.
            _system_Equivalent_Noise_dB = _reference_tone_power_dBm + 173.97520 - _cno_at_baseband_dB_Hz;
            if (_system_Equivalent_Noise_dB < 0) // for artificial raw files
                _system_Equivalent_Noise_dB = 0;

            // Convert whole array to true spectrum
            _true_power_spectrum_density_dBm_per_RBW = new double[local_captureSize];
            // Calibrated spectrum: every dB bin is shifted so the tone's five-bin sum lands on
            // _reference_tone_power_dBm. Example: a tone sum of -1 dB and a -130 dBm tone add -129
            // dB to every bin.
            for (k = 0; k < local_captureSize; k++)
                _true_power_spectrum_density_dBm_per_RBW[k] = _power_spectrum_density_dB_per_RBW_2DArr[local_numCaptures, k] + _reference_tone_power_dBm - snr_sum_db_labpc;

            // The noise floor in dBm/Hz is the tone power minus C/No, and the per-bin value adds
            // 10·log10 of the bin width. Example: -130 dBm and 40 dB-Hz give -170 dBm/Hz, or -150
            // dBm with 100 Hz bins.
            _noise_Floor_dBm_Hz = _reference_tone_power_dBm - _cno_at_baseband_dB_Hz;
            _noise_Floor_dBm = _noise_Floor_dBm_Hz + (10 * Math.Log10(_freq_res_Hz));

            //Copy arr for notching out spurs
            double[] snr_temp_trueRefTone_2_notchArray = new double[local_captureSize];
            // Working copy of the averaged linear row. The spur search overwrites bins in this
            // copy, not in the shared array.
            for (k = 0; k < local_captureSize; k++)
                snr_temp_trueRefTone_2_notchArray[k] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, k]; 
            
            // get smallest element from array copy
            double minval_positiveValue_1d_noRef;
            // The minimum fills notched bins so they lose every later max search.
            minval_positiveValue_1d_noRef = arrMin_dbl_1d(snr_temp_trueRefTone_2_notchArray);
   
            // notch out BW peak
            for (k = (uint)bins_snr_left_n_labpc; k <= (uint)bins_snr_right_n_labpc; k++)
            {
                // Notch the reference tone over the same five bins that were summed for it, so the
                // spur loop cannot pick the tone.
                snr_temp_trueRefTone_2_notchArray[k] = minval_positiveValue_1d_noRef;
            }


            // -------------------------------
            // Find spurs 2: Find true spurs above the noise floor threshold
            // -------------------------------
            double[] list_of_spurs_temp_trueRefTone = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_trueRefTone = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_noiseFloor = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_Hz_temp = new double[_NumberOfSpursToReport];

            // Same peak-pick-and-notch loop as TM9b, but run on the relative linear copy.
            // Calibration to dBm happens per spur instead of on the whole array.
            for (k = 0; k < _NumberOfSpursToReport; k++)
            {
                // Reset before every search, because the ref argument receives the peak index.
                int index_beginning_set = 0;

                int temp_argmax_n;
                // get the max element from notched array !!
                arrmax_dbl_1d(snr_temp_trueRefTone_2_notchArray, ref index_beginning_set);
                temp_argmax_n = index_beginning_set;

                // Determine index of peak and bandwidth index w/in array
                int polfit_snr_left_n = (int)(temp_argmax_n - (numNeighborBins_labpc - 1) / 2);
                // Clamped as in TM9b, so the window shrinks to four or three bins at the array
                // ends.
                if (polfit_snr_left_n < 0) polfit_snr_left_n = 0;
                int polfit_snr_right_n = (int)(temp_argmax_n + (numNeighborBins_labpc - 1) / 2);
                if (polfit_snr_right_n > local_captureSize - 1) polfit_snr_right_n = (int)local_captureSize - 1;

                // Determine CN sum with BW
                double polfit_snr_sum = 0;
                polfit_snr_sum = arrSum_dbl_1d(snr_temp_trueRefTone_2_notchArray, polfit_snr_left_n, polfit_snr_right_n);
                double polfit_snr_sum_db = 10 * Math.Log10(polfit_snr_sum);

                // Convert peak to dB
                double temp_arr_max = snr_temp_trueRefTone_2_notchArray[temp_argmax_n];
                double temp_arr_max_dB = 10 * Math.Log10(temp_arr_max);

                list_of_spurs_temp_trueRefTone[k] = (polfit_snr_sum_db - temp_arr_max_dB);  // this is not used variable.

                double temp_list_of_spurs_above_threshold_trueRefTone;
                temp_list_of_spurs_above_threshold_trueRefTone = polfit_snr_sum_db;

                // Spur power scaled to the reference tone level
                double temp_list_of_spurs_above_threshold_noiseFloor;
                // Spur dBm uses the same mapping as the tone: spur dB sum minus tone dB sum plus
                // tone dBm. Example: a spur sum of -46 dB against a tone sum of -1 dB with a -130
                // dBm tone gives -175 dBm.
                temp_list_of_spurs_above_threshold_noiseFloor = polfit_snr_sum_db + _reference_tone_power_dBm - snr_sum_db_labpc;

                // Collect Frequency of collected spurs over threshold; convert to Hz
                double temp_list_of_spurs_above_threshold_Hz_temp;
                // Raw axis frequency. The error correction is applied only to the displayed copy
                // further down.
                temp_list_of_spurs_above_threshold_Hz_temp = _arr_freq_axis_Hz[temp_argmax_n];

                // Notch out BW
                for (int j = polfit_snr_left_n; j <= polfit_snr_right_n; j++)
                {
                    snr_temp_trueRefTone_2_notchArray[j] = minval_positiveValue_1d_noRef;
                }

                // Stored by pick order, which the threshold filter keeps.
                list_of_spurs_above_threshold_trueRefTone[k] = temp_list_of_spurs_above_threshold_trueRefTone;
                list_of_spurs_above_threshold_noiseFloor[k] = temp_list_of_spurs_above_threshold_noiseFloor;
                list_of_spurs_above_threshold_Hz_temp[k] = temp_list_of_spurs_above_threshold_Hz_temp;
            }

            // Create table of spurs above threshold
            double threshold_dbc_spur = _noise_Floor_dBm + _SpurDetectThreshold_dB_above_NFloor;

            // The threshold is in dBm: the measured floor per bin plus the configured margin.
            // Example: -150 dBm and 10 dB accept spurs above -140 dBm.
            uint[] list_of_spur_location = new uint[_NumberOfSpursToReport];
            uint numSpursFound = 0;
            for (k = 0; k < _NumberOfSpursToReport; k++)
            {
                // Strictly greater, compared on the dBm value.
                if (list_of_spurs_above_threshold_noiseFloor[k] > threshold_dbc_spur)
                {
                    list_of_spur_location[numSpursFound] = k;
                    numSpursFound++;
                }
            }

            _list_of_spurs_above_threshold_dBm = new double[numSpursFound];
            _list_of_spurs_above_threshold_dBc = new double[numSpursFound];
            _list_of_spurs_above_threshold_Hz = new double[numSpursFound];
            // Also notch out freq error of spur peaks for display
            _DisPlayed_list_of_spurs_above_threshold_Hz = new double[numSpursFound];

            for (k = 0; k < numSpursFound; k++)
            {
                _list_of_spurs_above_threshold_dBm[k] = list_of_spurs_above_threshold_noiseFloor[list_of_spur_location[k]];
                // dBc is the spur dBm minus the reference tone dBm. Example: -175 dBm against -130
                // dBm is -45 dBc.
                _list_of_spurs_above_threshold_dBc[k] = list_of_spurs_above_threshold_noiseFloor[list_of_spur_location[k]] - _reference_tone_power_dBm;
                _list_of_spurs_above_threshold_Hz[k] = list_of_spurs_above_threshold_Hz_temp[list_of_spur_location[k]];
                // The displayed frequency removes the measured error, matching
                // _Displayed_freq_axis_Hz.
                _DisPlayed_list_of_spurs_above_threshold_Hz[k] = _list_of_spurs_above_threshold_Hz[k] - _frequency_error_Hz;
            }

            // Display Reference tone strength and C/No and other vals
            textBox_cno.Text = _cno_at_baseband_dB_Hz.ToString("F1");
            textBox_SEN.Text = _system_Equivalent_Noise_dB.ToString("F1");
            textBox_noiseFloor.Text = _noise_Floor_dBm.ToString("F1");
            textBox_DetectedRefToneFreqkHz.Text = (_detected_ref_tone_freq_Hz / 1000).ToString("F3");
            textBox_FreqError_Hz.Text = _frequency_error_Hz.ToString("F1");
            textBox_FreqError_ppm.Text = _frequency_error_ppm.ToString("F3");
            textBox_FreqResolution_Hz.Text = _freq_res_Hz.ToString("F1");

            return true;
        }
        #endregion

        #region TM9b_2fo Procedure
        /// <summary>
        /// spur test 
        /// </summary>
        /// <returns></returns>
        private bool IQ_Proc_TM9b_2fo()
        {
            // Runs TM9b on the ±500 kHz window alone. The threshold, noise mean, calibration
            // offset and spur search follow the same steps as IQ_Proc_TM9b_8fo, except that the
            // threshold comes from this window's own median.
            if (!checkparameterRange())
                return false;

            // Both report buttons go off first, and any early return below leaves them off.
            button_Report.Enabled = false;
            button_viewReport.Enabled = false;

            int Tmark = Environment.TickCount;
            uint local_captureSize = _captureSize, local_numCaptures = _numCaptures, i;

            get_Freqaxis(local_captureSize);

            double NFloor_1Hz_TM9b_dBm = -173.9752;
            // Assumed floor, built as in the 8fo variant. Example: _assumedSEN_dB = 3 gives
            // -170.9752 dBm/Hz.
            _noise_Floor_dBm_Hz_TM9b = NFloor_1Hz_TM9b_dBm + _assumedSEN_dB;  
            _noise_Floor_dBm_TM9b = _noise_Floor_dBm_Hz_TM9b + (10 * Math.Log10(_freq_res_Hz)); 

            //get powerSpectrum Average
            if (!getPowerSpectrum())
                return false;

            // With 100 Hz bins the window runs from N/2-5000 to N/2+5000, 10001 bins.
            uint temp_CaptureProp_firstIndex = (uint)(local_captureSize / 2) - (uint)Math.Floor(500000.0 / _freq_res_Hz); // +/- 500 kHz 
            uint temp_CaptureProp_lastIndex = (uint)(local_captureSize / 2) + (uint)Math.Floor(500000.0 / _freq_res_Hz);  // +/- 500 kHz 
            uint temp_CaptureProp = (uint)(temp_CaptureProp_lastIndex - temp_CaptureProp_firstIndex + 1);

            double[] temp_power_Spectrum_Density_Watt_Hz = new double[temp_CaptureProp];

            for (i = 0; i < temp_CaptureProp; i++)
            {
                temp_power_Spectrum_Density_Watt_Hz[i] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, temp_CaptureProp_firstIndex + i];
            }

            // Spur detection threshold from the median power
            double thresholdLow = getspurdetectThreshold(temp_CaptureProp, temp_power_Spectrum_Density_Watt_Hz); 

            // Gather values below threshold to find average noise
            uint[] temp_LT_threshold_index = new uint[temp_CaptureProp];
            double[] temp_LT_threshold_val;
            uint temp_LT_threshold_numelem = 0;
            // Strict comparison, so bins equal to the threshold are left out of the noise mean.
            for (i = 0; i < temp_CaptureProp; i++)
            {
                if (temp_power_Spectrum_Density_Watt_Hz[i] < thresholdLow)
                {
                    temp_LT_threshold_index[temp_LT_threshold_numelem] = i;
                    temp_LT_threshold_numelem++;
                }
            }
            temp_LT_threshold_val = new double[temp_LT_threshold_numelem];

            for (i = 0; i < temp_LT_threshold_numelem; i++)
            {
                temp_LT_threshold_val[i] = temp_power_Spectrum_Density_Watt_Hz[temp_LT_threshold_index[i]];
            }

            SolraRel.Analysis.Stats mathStatistics = new SolraRel.Analysis.Stats();
            double temp_statistics_mean1 = mathStatistics.Stats_Mean(temp_LT_threshold_val);
            double temp_statistics_mean_full_array = mathStatistics.Stats_Mean(temp_power_Spectrum_Density_Watt_Hz);

            // Offset that moves the measured noise onto the assumed noise floor
            double temp_noise_mean_dB = 10 * Math.Log10(temp_statistics_mean1);
            // Offset from the mean of this window's quiet bins to the assumed floor. Example: a
            // mean of 1e-6 (-60 dB) and a -150.9752 dBm floor give -90.9752 dB.
            double temp_Nfloor_RBW_dB = _noise_Floor_dBm_TM9b - temp_noise_mean_dB;

            // Calc  True spectrum
            _true_power_spectrum_density_dBm_per_RBW_TM9b = new double[local_captureSize];
            double[] true_power_spectrum_density_dB_per_RBW_TM9b = new double[local_captureSize];

            for (i = 0; i < local_captureSize; i++)
            {
                _true_power_spectrum_density_dBm_per_RBW_TM9b[i] = 
                    _power_spectrum_density_dB_per_RBW_2DArr[local_numCaptures, i] + temp_Nfloor_RBW_dB;
                // Linear milliwatts, so the five-bin sums below add power rather than dB.
                true_power_spectrum_density_dB_per_RBW_TM9b[i] = Math.Pow(10, (_true_power_spectrum_density_dBm_per_RBW_TM9b[i] / 10));
            }

            double minval_positiveValue_1d_noRef;
            // The fill value for notched bins, so found spurs never win a later max search.
            minval_positiveValue_1d_noRef = arrMin_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b);
            
            // Pick out spurs from most power to least
            int neighbor_left_n_Capture, neighbor_right_n_Capture;
            int numNeighborBins = 5;
            double[] list_of_spurs_temp_trueRefTone_TM9b = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_trueRefTone_TM9b = new double[_NumberOfSpursToReport];
            double[] list_of_spurs_above_threshold_Hz_TM9b_temp = new double[_NumberOfSpursToReport];

            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                // Reset before every search, because the ref argument receives the peak index.
                int index_beginning_set = 0;

                int tempCH_put;
                double max;

                // Find the max element in the array
                arrmax_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b, ref index_beginning_set);
                tempCH_put = index_beginning_set;

                // set left and right side capture bins
                neighbor_left_n_Capture = tempCH_put - (numNeighborBins - 1) / 2;
                neighbor_right_n_Capture = tempCH_put + (numNeighborBins - 1) / 2;

                // get sum of left, right and capture arr 
                double tempSum = 0;
                // Clamp to the array ends, leaving four or three bins when the peak sits at or
                // next to an edge.
                if (neighbor_left_n_Capture < 0) neighbor_left_n_Capture = 0;
                if (neighbor_right_n_Capture > local_captureSize - 1) neighbor_right_n_Capture = (int)local_captureSize - 1;
                tempSum = arrSum_dbl_1d(true_power_spectrum_density_dB_per_RBW_TM9b, neighbor_left_n_Capture, neighbor_right_n_Capture);

                // Convert BW sum from Watts to dB
                double tempSum_dB = 10 * Math.Log10(tempSum);

                // db conversion of max
                max = true_power_spectrum_density_dB_per_RBW_TM9b[tempCH_put];

                double max_dB = 10 * Math.Log10(max);
                list_of_spurs_temp_trueRefTone_TM9b[i] = (tempSum_dB - max_dB); // this is unused variable.

                // Save and display BW sum
                double temp_list_of_spurs_above_threshold_trueRefTone_TM9b;
                temp_list_of_spurs_above_threshold_trueRefTone_TM9b = tempSum_dB;

                // Save and display Frequency of detected group
                double temp_list_of_spurs_above_threshold_Hz_TM9b;
                temp_list_of_spurs_above_threshold_Hz_TM9b = _arr_freq_axis_Hz[tempCH_put];

                // NOTCH out PEAK + BW values to enable finding next biggest peak in array
                // blocking out the sorted values in the max array
                for (int j = neighbor_left_n_Capture; j <= neighbor_right_n_Capture; j++)
                {
                    // Overwrite the whole window, both ends included, so the next pass finds the
                    // next-largest peak.
                    true_power_spectrum_density_dB_per_RBW_TM9b[j] = minval_positiveValue_1d_noRef;
                }
                list_of_spurs_above_threshold_trueRefTone_TM9b[i] = temp_list_of_spurs_above_threshold_trueRefTone_TM9b;
                list_of_spurs_above_threshold_Hz_TM9b_temp[i] = temp_list_of_spurs_above_threshold_Hz_TM9b;
            }

            // Create table of spurs above threshold
            double threshold_dbc = _noise_Floor_dBm_TM9b + _SpurDetectThreshold_dB_above_NFloor;

            uint[] list_of_spur_location = new uint[_NumberOfSpursToReport];
            uint numSpursFound = 0;
            for (i = 0; i < _NumberOfSpursToReport; i++)
            {
                // Strictly greater than floor plus margin, keeping pick order.
                if (list_of_spurs_above_threshold_trueRefTone_TM9b[i] > threshold_dbc)
                {
                    list_of_spur_location[numSpursFound] = i;
                    numSpursFound++;
                }
            }

            // reporting
            _list_of_spurs_above_threshold_dBm_TM9b = new double[numSpursFound];
            _list_of_spurs_above_threshold_dBc_TM9b = new double[numSpursFound];
            _list_of_spurs_above_threshold_Hz_TM9b = new double[numSpursFound];
            _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b = new double[numSpursFound];

            for (i = 0; i < numSpursFound; i++)
            {
                _list_of_spurs_above_threshold_dBm_TM9b[i] = list_of_spurs_above_threshold_trueRefTone_TM9b[list_of_spur_location[i]];
                // The dBm and dBc lists get the same five-bin sum; the grid subtracts the floor
                // for the fourth column.
                _list_of_spurs_above_threshold_dBc_TM9b[i] = list_of_spurs_above_threshold_trueRefTone_TM9b[list_of_spur_location[i]];
                _list_of_spurs_above_threshold_Hz_TM9b[i] = list_of_spurs_above_threshold_Hz_TM9b_temp[list_of_spur_location[i]];
                _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] = _list_of_spurs_above_threshold_Hz_TM9b[i];
            }

            // Display noise floor and other vals
            textBox_noiseFloor_TM9b.Text = _noise_Floor_dBm_TM9b.ToString("F1");
            textBox_FreqResolution_Hz_TM9b.Text = _freq_res_Hz.ToString("F1");

            //Clear DataGridView containing Spurs 
            clear_spurViewGrid();

            // Display Spurs as list
            int rowIndex = 0;
            int colIndex = 0;
            for (i = 0; i < _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b.Length; i++)
            {
                rowIndex = spurViewGrid.Rows.Add();
                colIndex = 0;
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (i + 1).ToString(); // col 0 ; Spur num
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (_DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] / 1000).ToString("F3");  // col 1 ; Spur freq (kHz)
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = _list_of_spurs_above_threshold_dBm_TM9b[i].ToString("F1"); // col 2 ; Spur power (dBm)
                // Fourth column is dB above the assumed floor. Example: -140.0 dBm over -150.9752
                // dBm shows as 11.0.
                spurViewGrid.Rows[rowIndex].Cells[colIndex++].Value = (_list_of_spurs_above_threshold_dBc_TM9b[i] - _noise_Floor_dBm_TM9b).ToString("F1");
            }

            // Only button_Report is re-enabled after a successful run.
            button_Report.Enabled = true;

            return true;
        }
        #endregion

        private bool getPowerSpectrum()
        {
            // Reads every capture from the file named in the tool-strip box, windows and
            // transforms each one, and stores power per bin plus an extra row at index
            // local_numCaptures holding the average across captures. Each row is then centred,
            // rotated for the selected frequency plan, optionally notched for 8fo, divided by its
            // own maximum and converted to dB. A missing file or any extension other than .txt or
            // .bin returns false after a message box. A failed reader also returns false.
            uint local_captureSize = _captureSize, local_numCaptures = _numCaptures;
            //FFT Power spec
            string fileName = toolStripTextBox_FilePath.Text;
            // Check if file exists before opening
            if (!System.IO.File.Exists(fileName))
            {
                System.Windows.Forms.MessageBox.Show("File does not exist, please enter a valid file path", "Error");
                return false;
            }

            uint i = 0, j = 0;
            double[,] IBuffer = new double[local_numCaptures, local_captureSize];
            double[,] QBuffer = new double[local_numCaptures, local_captureSize];

            double[,] data_copyI = new double[local_numCaptures, local_captureSize];
            double[,] data_copyQ = new double[local_numCaptures, local_captureSize];

            double[,] xfftRealIn = new double[local_numCaptures, local_captureSize];
            double[,] xfftImagIn = new double[local_numCaptures, local_captureSize];

            // The format is chosen by extension alone, and EndsWith is case-sensitive, so a name
            // ending in .TXT falls through to the error branch.
            if (fileName.EndsWith(".txt"))
            {
                // open txt file reader
                if (!getIQDatafromTextFile(fileName, IBuffer, QBuffer, local_numCaptures, local_captureSize))
                    return false;
            }
            else if (fileName.EndsWith(".bin"))
            {
                if (!getIQDatafromBinaryFile(fileName, local_numCaptures, local_captureSize, IBuffer, QBuffer))
                    return false;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Invalid input file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Apply Hanning window
            getHanningWindow(local_captureSize);

            // do Windowing(hanning function);
            for (j = 0; j < local_numCaptures; j++)
            {
                for (i = 0; i < local_captureSize; i++)
                {
                    xfftRealIn[j, i] = IBuffer[j, i] * _arr_Hanning_Window[i];
                    xfftImagIn[j, i] = QBuffer[j, i] * _arr_Hanning_Window[i];
                }
            }

            /// ********************************* FFT CODE STARTS HERE ********************************* ///
            for (j = 0; j < local_numCaptures; j++)
                FFT(j, local_captureSize, xfftRealIn, xfftImagIn, 1);

            // The transform results are read back from xfftRealIn and xfftImagIn after FFT has run
            // on each capture row j.
            for (j = 0; j < local_numCaptures; j++)
            {
                for (i = 0; i < local_captureSize; i++)
                {
                    data_copyI[j, i] = xfftRealIn[j, i];
                    data_copyQ[j, i] = xfftImagIn[j, i];
                }
            }
            /// ********************************* FFT CODE ENDS HERE ********************************* ///

            // Convert to Watts
            power_Spectrum_Density_Watt_Hz_2Darr = new double[local_numCaptures + 1, local_captureSize];

            // The average row starts at zero before it is accumulated.
            for (i = 0; i < local_captureSize; i++)
                power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, i] = 0;

            for (j = 0; j < local_numCaptures; j++)
            {
                for (i = 0; i < local_captureSize; i++)
                {
                    // Power per bin is re² + im², and the same value is added to the average row,
                    // which is divided by the capture count afterwards. Example: two captures with
                    // 4 and 6 in a bin leave 5 in the average row.
                    power_Spectrum_Density_Watt_Hz_2Darr[j, i] = data_copyI[j, i] * data_copyI[j, i] + data_copyQ[j, i] * data_copyQ[j, i];
                    power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, i] += power_Spectrum_Density_Watt_Hz_2Darr[j, i];
                }
            }

            for (i = 0; i < local_captureSize; i++)
                power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, i] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, i] / local_numCaptures;

            // --------------------------------------
            // SWAP ARRAYS; center at zero; 
            // each capture is swapped, including the average row
            // --------------------------------------
            double[,] temp_power_Spectrum_Density_Watt_Hz = new double[local_numCaptures + 1, (int)(local_captureSize / 2)];
            double temp_temp_power_Spectrum_Density_Watt_Hz;

            // Centres each row, the average row included, in two steps: reverse the row, then swap
            // its halves. Example with 8 bins a0..a7: the reversal gives a7..a0, and the swap
            // gives a3 a2 a1 a0 a7 a6 a5 a4, so a0 ends at index 3.
            for (j = 0; j <= local_numCaptures; j++)
            {
                for (i = 0; i < local_captureSize / 2; i++)
                {
                    temp_temp_power_Spectrum_Density_Watt_Hz = power_Spectrum_Density_Watt_Hz_2Darr[j, i];
                    power_Spectrum_Density_Watt_Hz_2Darr[j, i] = power_Spectrum_Density_Watt_Hz_2Darr[j, (local_captureSize - 1) - i];
                    power_Spectrum_Density_Watt_Hz_2Darr[j, (local_captureSize - 1) - i] = temp_temp_power_Spectrum_Density_Watt_Hz;
                }

                // save temp_pow...Hz to array to swap
                for (i = 0; i < local_captureSize / 2; i++)
                {
                    temp_power_Spectrum_Density_Watt_Hz[j, i] = power_Spectrum_Density_Watt_Hz_2Darr[j, i];
                    power_Spectrum_Density_Watt_Hz_2Darr[j, i] = power_Spectrum_Density_Watt_Hz_2Darr[j, i + local_captureSize / 2];
                }

                for (i = 0; i < local_captureSize / 2; i++)
                {
                    power_Spectrum_Density_Watt_Hz_2Darr[j, i + local_captureSize / 2] = temp_power_Spectrum_Density_Watt_Hz[j, i];
                }
            }

            // Bin offsets for the plan rotation are the plan's fixed Hz shift divided by the bin
            // width and rounded. Math.Round rounds halves to even, so GPS with 100 Hz bins gives
            // round(962.5) = 962, and BDS gives round(953.75) = 954.
            int numOffset_freq_plan = 0; // shift for the GPS and BDS plans
            int numOffset_freq_plan_GLO_5xp = 0; // shift for the GLO5t and GLO5xp plans

            double[] unsorted_temp_power_Spectrum_Density_Watt_Hz = new double[local_captureSize];
            // A plan that matches no case leaves the spectrum unrotated.
            switch (_currentFreqPlan)
            {
                // default 
                case FreqPlans.NoShift
                    : { numOffset_freq_plan = 0; break; }

                // Rotate the spectrum up by the plan's offset
                case FreqPlans.GPS:
                case FreqPlans.BDS:
                    {
                        numOffset_freq_plan = 0;

                        if (_currentFreqPlan == FreqPlans.GPS)
                            numOffset_freq_plan = (int)Math.Round(96250.0 / _freq_res_Hz);
                        else if (_currentFreqPlan == FreqPlans.BDS)
                            numOffset_freq_plan = (int)Math.Round(95375.0 / _freq_res_Hz);

                        // Circular rotation towards higher indices: new[i] = old[i - off], and the
                        // last off bins wrap to the front. Example: off 2 on b0..b5 gives b4 b5 b0
                        // b1 b2 b3. The row is copied first so the writes do not disturb the
                        // reads.
                        for (j = 0; j <= local_numCaptures; j++)
                        {
                            for (i = 0; i < local_captureSize; i++)
                            {
                                unsorted_temp_power_Spectrum_Density_Watt_Hz[i] = power_Spectrum_Density_Watt_Hz_2Darr[j, i];
                            }

                            for (i = 0; i < numOffset_freq_plan; i++)
                            {
                                power_Spectrum_Density_Watt_Hz_2Darr[j, i] =
                                    unsorted_temp_power_Spectrum_Density_Watt_Hz[local_captureSize - numOffset_freq_plan + i];
                            }


                            for (i = (uint)numOffset_freq_plan; i < local_captureSize; i++)
                            {
                                power_Spectrum_Density_Watt_Hz_2Darr[j, i] =
                                    unsorted_temp_power_Spectrum_Density_Watt_Hz[i - numOffset_freq_plan];
                            }
                        }
                        break;
                    }

                // Rotate the spectrum down by the plan's offset
                case FreqPlans.GLO5t:
                case FreqPlans.GLO5xp:
                    {
                        numOffset_freq_plan_GLO_5xp = 0;

                        if (_currentFreqPlan == FreqPlans.GLO5t)
                            numOffset_freq_plan_GLO_5xp = (int)Math.Round(566167.0 / _freq_res_Hz);
                        else if (_currentFreqPlan == FreqPlans.GLO5xp)
                            numOffset_freq_plan_GLO_5xp = (int)Math.Round(245206.0 / _freq_res_Hz);

                        // Circular rotation towards lower indices: new[i - off] = old[i], and the
                        // first off bins wrap to the end. Example: off 2 on b0..b5 gives b2 b3 b4
                        // b5 b0 b1. GLO5t with 100 Hz bins gives round(5661.67) = 5662 bins.
                        for (j = 0; j <= local_numCaptures; j++)
                        {
                            for (i = 0; i < local_captureSize; i++)
                            {
                                unsorted_temp_power_Spectrum_Density_Watt_Hz[i] = power_Spectrum_Density_Watt_Hz_2Darr[j, i];
                            }

                            for (i = (uint)numOffset_freq_plan_GLO_5xp; i < local_captureSize; i++)
                            {
                                power_Spectrum_Density_Watt_Hz_2Darr[j, i - numOffset_freq_plan_GLO_5xp] =
                                    unsorted_temp_power_Spectrum_Density_Watt_Hz[i];
                            }

                            for (i = 0; i < numOffset_freq_plan_GLO_5xp; i++)
                            {
                                power_Spectrum_Density_Watt_Hz_2Darr[j, local_captureSize - numOffset_freq_plan_GLO_5xp + i] =
                                    unsorted_temp_power_Spectrum_Density_Watt_Hz[i];
                            }
                        }

                        break;
                    }

            }

            // --------------------------------------
            // Special case: in 8fo mode, notch out the tone at -3.996 MHz
            // --------------------------------------
            uint center_Fs = (uint)(local_captureSize / 2);
            double freq_in_Hz = -3.996 * Math.Pow(10, 6);
            // Index of the -3.996 MHz tone relative to the centre bin. Example: with 100 Hz bins
            // it is N/2 - 39960. It is computed whether or not 8fo is selected, but used only when
            // it is.
            uint IF_index_of_TmX_tone = (uint)(center_Fs + Math.Round(freq_in_Hz / _freq_res_Hz));
            if (radioButton_8fo.Checked == true)
            {
                for (j = 0; j <= local_numCaptures; j++)
                {
                    for (i = IF_index_of_TmX_tone - 3; i < IF_index_of_TmX_tone + 3 + 1; i++)
                    {
                        // Seven bins, index-3 to index+3, are each replaced by the mean of the
                        // bins seven below and seven above. Those sources (index-10..index-4 and
                        // index+4..index+10) lie outside the replaced range, so loop order does
                        // not change the result. This runs on every capture row and separately on
                        // the average row, which was formed earlier.
                        power_Spectrum_Density_Watt_Hz_2Darr[j, i] = (power_Spectrum_Density_Watt_Hz_2Darr[j, i - 7] + power_Spectrum_Density_Watt_Hz_2Darr[j, i + 7]) / 2.0; // average of the bins 7 away on each side
                    }
                }
            }

            // normalize to max
            for (j = 0; j <= local_numCaptures; j++)
            {
                // Every row, the average row included, is divided by the value arrmax_dbl_2d
                // returns for it. The dB rows below are therefore relative levels, which the tests
                // turn into dBm by adding an offset.
                double max = arrmax_dbl_2d(j, power_Spectrum_Density_Watt_Hz_2Darr);
                for (i = 0; i < local_captureSize; i++)
                {
                    power_Spectrum_Density_Watt_Hz_2Darr[j, i] = power_Spectrum_Density_Watt_Hz_2Darr[j, i] / max;
                }
            }

            // power spectral density in dB
            _power_spectrum_density_dB_per_RBW_2DArr = new double[local_numCaptures + 1, local_captureSize];
            for (j = 0; j <= local_numCaptures; j++)
            {
                for (i = 0; i < local_captureSize; i++)
                {
                    // dB copy of every row. The tests read the average row of this array and add
                    // their calibration offset to it.
                    _power_spectrum_density_dB_per_RBW_2DArr[j, i] = 10 * Math.Log10(power_Spectrum_Density_Watt_Hz_2Darr[j, i]);
                }
            }

            // Average spectrum row
            double[] arr_power_spectrum_density_watt_per_hz_avg;
            arr_power_spectrum_density_watt_per_hz_avg = new double[local_captureSize];
            for (i = 0; i < local_captureSize; i++)
                arr_power_spectrum_density_watt_per_hz_avg[i] = power_Spectrum_Density_Watt_Hz_2Darr[local_numCaptures, i];

            return true;
        }

        private double getspurdetectThreshold(uint trimmedSize, double[] trimmedArr)
        {
            SolraRel.Analysis.Stats mathStatistics = new SolraRel.Analysis.Stats();

            // Only the first trimmedSize elements of trimmedArr are used.
            double[] temp_power_Spectrum_Density_Watt_Hz = new double[trimmedSize];

            int k;
            for (k = 0; k < trimmedSize; k++)
                temp_power_Spectrum_Density_Watt_Hz[k] = trimmedArr[k];

            // GetPercentile receives a copy, so any reordering it does cannot reach the caller's
            // array.
            double temp_statistics_median = mathStatistics.GetPercentile(temp_power_Spectrum_Density_Watt_Hz, 50.0); // get median case

            double adjustFactor = 0;
            // The factor falls as more captures are averaged: 9.2 for one capture down to 1.8 for
            // 14 to 16. Zero or more than 16 captures use 2.0. Example: a median of 1e-6 with 4
            // captures gives a threshold of 3.1e-6.
            switch ((int)_numCaptures)
            {
                case 1: { adjustFactor = 9.2; break; }
                case 2: { adjustFactor = 4.9; break; }
                case 3: { adjustFactor = 3.7; break; }
                case 4: { adjustFactor = 3.1; break; }
                case 5: { adjustFactor = 2.8; break; }
                case 6: { adjustFactor = 2.5; break; }
                case 7: { adjustFactor = 2.4; break; }
                case 8: { adjustFactor = 2.2; break; }
                case 9: { adjustFactor = 2.1; break; }
                case 10: case 11:
                    { adjustFactor = 2.0; break; }
                case 12: case 13:
                    { adjustFactor = 1.9; break; }
                case 14: case 15: case 16:
                    { adjustFactor = 1.8; break; }
                default:
                    { adjustFactor = 2.0; break; }
            }

            double thresholdLow = adjustFactor * temp_statistics_median;
            return thresholdLow;
        }

        /// <summary>
        /// Creates the four read-only spur grid columns. They are added in the order col0, col1,
        /// col3, col2, so grid column 2 is Power (dBm) and column 3 is the relative column. The
        /// fill loops in the test methods write cells by these positions.
        /// </summary>
        private void loadDisplayColumnHeader()
        {
            // Spur Viewer
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();

            col0.HeaderText = "Spur#";
            col0.Name = "SpurNum";
            col0.ReadOnly = true;
            col0.Width = 28;
            col0.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            col1.HeaderText = "Frequency (kHz)";
            col1.Name = "Freq";
            col1.ReadOnly = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            col3.HeaderText = "Power (dBm)";
            col3.Name = "powerdBm";
            col3.ReadOnly = true;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The relative column's header reflects the TM9A radio button at the moment this
            // method runs: dB relative to the reference tone for TM9A, dB above the noise floor
            // otherwise.
            if (radioButton_TM9A.Checked == true)
            {
                col2.HeaderText = "Power (dB w.r.t. RefTone)";
            }
            else
            {
                col2.HeaderText = "Power (dB above noise floor)";
            }         

            col2.Name = "PowerdBc";
            col2.ReadOnly = true;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The order of this array, not the variable names, sets the column positions.
            spurViewGrid.Columns.AddRange(new DataGridViewColumn[] { col0, col1, col3, col2 });
        }

    }
}
