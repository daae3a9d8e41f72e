/*
 * Supports a TM9 baseband spectrum-analysis form. It loads IQ captures from a 2-bit packed binary
 * file or a text file into capture-by-sample arrays, builds the frequency axis and Hanning window,
 * and transforms captures with an in-place radix-2 FFT or a direct DFT. It then writes a
 * plain-text report for TM9a (injected reference tone) or TM9b (assumed system equivalent noise).
 * Browse stores _IQDatafilePath, and the Report button stores _filepath_tm9_Report before calling
 * a report writer, which reads form fields such as the noise floor and spur lists. Those fields
 * must already hold results. The radio buttons switch the enabled group boxes, the default axis
 * limits and _currentFreqPlan, and GetChildInstance keeps a single form alive.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using FTD2XX_NET;

using System.Speech.Synthesis;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using SolraRel.General;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM9 : Form
    {
        private void clear_spurViewGrid()
        {
            // Rows are always cleared, but headers are only set when the grid has at least four
            // columns, so a grid that is not yet set up is left alone.
            this.spurViewGrid.Rows.Clear();
            if (spurViewGrid.ColumnCount < 4) return;
            spurViewGrid.Columns[0].HeaderText = "Spur#";
            spurViewGrid.Columns[1].HeaderText = "Frequency (kHz)";
            spurViewGrid.Columns[2].HeaderText = "Power (dBm)";
            // The fourth column's meaning depends on the mode, matching the fourth column that the
            // TM9a and TM9b reports write.
            spurViewGrid.Columns[3].HeaderText = radioButton_TM9A.Checked ? "Power (dB w.r.t. Reference Tone)" :
                "Power (dB above noise floor)";
        }
        private void button_Report_Click(object sender, EventArgs e)
        {
            // The mode is read once, so the default file name and the chosen report writer agree
            // even if the radio buttons change while the dialog is open.
            bool TM9Mode = radioButton_TM9A.Checked;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CreatePrompt = false;
            sfd.OverwritePrompt = true;
            sfd.DefaultExt = "txt";
            sfd.Filter = "Text files (*.txt)|*.txt|All Files (*.*)|*.*";
            //save file name
            sfd.FileName = string.Format("Report_TM9{0}", TM9Mode ? "a" : "b");

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                _filepath_tm9_Report = sfd.FileName;
            }
            else
            {
                // Cancelling writes nothing and leaves the View Report button as it was.
                return;
            }
            if (TM9Mode)
            {
                generateReport_TM9a();
            }
            else
            {
                generateReport_TM9b();
            }
            // This is enabled even when the writer caught an error; the view handler checks
            // File.Exists before opening the file.
            button_viewReport.Enabled = true;
        }
        private void generateReport_TM9b()
        {
            try
            {

                StreamWriter sfileout;

                // Creating the writer creates or overwrites the chosen file. The dialog has
                // already asked before overwriting.
                sfileout = new StreamWriter(_filepath_tm9_Report);
                if (sfileout == null) return;

                //write the report
                sfileout.WriteLine("*** SolraRel Baseband Spectrum Analysis Tool (TM9b = Assumed System Equivalent Noise) ***");
                sfileout.WriteLine("");
                sfileout.WriteLine("Parameters:");
                sfileout.WriteLine("IQ data file                                {0}", _IQDatafilePath);
                sfileout.WriteLine("Assumed system equivalent noise             {0:F1} dBm", _assumedSEN_dB);
                sfileout.WriteLine("Number of captures                          {0:d}", _numCaptures);
                // Integer division reports whole kilosamples, so a capture size of 16384 prints as
                // 16.
                sfileout.WriteLine("Capture size                                {0:d} kilosamples", _captureSize / 1024);
                sfileout.WriteLine("Sampling frequency                          {0:F6} MHz", _freq_sampling_Hz / 1E6);
                sfileout.WriteLine("");
                sfileout.WriteLine("Results");
                sfileout.WriteLine("Noise floor                                 {0:F1} dBm-Hz or {1:F1} dBm", _noise_Floor_dBm_Hz_TM9b, _noise_Floor_dBm_TM9b);
                // The threshold is the noise floor plus the margin in dB. For example, a floor of
                // -150.0 dBm and a margin of 10 dB print -140.0 dBm.
                sfileout.WriteLine("Spur Threshold                              {0:F1} dBm", _noise_Floor_dBm_TM9b + _SpurDetectThreshold_dB_above_NFloor);
                sfileout.WriteLine("Frequency resolution                        {0:F1} Hz", _freq_res_Hz);
                sfileout.WriteLine("");
                sfileout.WriteLine("Spur List");
                sfileout.WriteLine("Spur       Frequency(kHz)          Power(dBm)          Power(dB above noise floor)");
                // The Hz list sets the row count and the dBm list is read at the same index, so
                // the two arrays are parallel and the dBm list must be at least as long.
                for (int i = 0; i < _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b.Length; i++)
                {
                    // Frequencies are printed in kHz with three decimals. The last column is spur
                    // power minus noise floor, so a -130.0 dBm spur over a -150.0 dBm floor shows
                    // 20.0.
                    sfileout.WriteLine(String.Format("{0:d}          {1:F3}                 {2:F1}              {3:F1}",
                                                     i + 1, (_DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i]) / 1000.0,
                                                     _list_of_spurs_above_threshold_dBm_TM9b[i],
                                                     _list_of_spurs_above_threshold_dBm_TM9b[i] - _noise_Floor_dBm_TM9b));
                }
                sfileout.WriteLine("");
                sfileout.WriteLine("***  end of report  ***");

                if (sfileout != null) sfileout.Close();
            }
            catch (Exception ex)
            {
                // Any failure to open or write the file is reported with the full exception text
                // instead of being thrown to the caller.
                MessageBox.Show("Error in Saving files" + ex.ToString(), "ERROR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void generateReport_TM9a()
        {
            try
            {

                StreamWriter sfileout;

                sfileout = new StreamWriter(_filepath_tm9_Report);
                if (sfileout == null) return;

                //write the report
                sfileout.WriteLine("*** SolraRel Baseband Spectrum Analysis Tool   (TM9a = Injected Reference Tone) ***");
                sfileout.WriteLine("");
                sfileout.WriteLine("Parameters:");
                sfileout.WriteLine("IQ data file                                {0}", _IQDatafilePath);
                sfileout.WriteLine("Reference tone power level                  {0:F1} dBm", _reference_tone_power_dBm);
                // The offset is stored in Hz and printed in kHz, so 1500 Hz prints as 1.500.
                sfileout.WriteLine("Reference tone frequency offset from L1     {0:F3} kHz", _reference_tone_offset_Hz / 1000.0);
                sfileout.WriteLine("Number of captures                          {0:d}", _numCaptures);
                sfileout.WriteLine("Capture size                                {0:d} kilosamples", _captureSize / 1024);
                sfileout.WriteLine("Sampling frequency                          {0:F6} MHz", _freq_sampling_Hz / 1E6);
                sfileout.WriteLine("");
                sfileout.WriteLine("Results");
                sfileout.WriteLine("C/No                                        {0:F1} dB-Hz", _cno_at_baseband_dB_Hz);
                sfileout.WriteLine("System equivalent noise                     {0:F1} dB", _system_Equivalent_Noise_dB);
                // Unlike TM9b, the threshold here is built from the TM9a noise floor field,
                // _noise_Floor_dBm.
                sfileout.WriteLine("Spur threshold                              {0:F1} dBm", _noise_Floor_dBm + _SpurDetectThreshold_dB_above_NFloor);
                sfileout.WriteLine("Noise floor                                 {0:F1} dBm-Hz or {1:F1} dBm", _noise_Floor_dBm_Hz, _noise_Floor_dBm);
                sfileout.WriteLine("Frequency of the detected reference tone    {0:F3} kHz", _detected_ref_tone_freq_Hz / 1000.0);
                sfileout.WriteLine("Frequency error                             {0:F1} Hz or {1:F3} ppm", _frequency_error_Hz, _frequency_error_ppm);
                sfileout.WriteLine("Frequency resolution                        {0:F1} Hz", _freq_res_Hz);
                sfileout.WriteLine("");
                sfileout.WriteLine("Spur List");
                sfileout.WriteLine("Spur       Frequency(kHz)          Power(dBm)          Power(dB w.r.t. Reference Tone)");
                // The last column comes from the precomputed _list_of_spurs_above_threshold_dBc
                // array rather than from a subtraction. All three spur arrays are indexed
                // together, so they must be parallel.
                for (int i = 0; i < _DisPlayed_list_of_spurs_above_threshold_Hz.Length; i++)
                {
                    sfileout.WriteLine(String.Format("{0:d}          {1:F3}                 {2:F1}              {3:F1}",
                                                     i + 1, (_DisPlayed_list_of_spurs_above_threshold_Hz[i]) / 1000.0,
                                                     _list_of_spurs_above_threshold_dBm[i], _list_of_spurs_above_threshold_dBc[i]));
                }

                sfileout.WriteLine("");
                sfileout.WriteLine("***  end of report  ***");

                if (sfileout != null) sfileout.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Saving files" + ex.ToString(), "ERROR",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Fills arrI and arrQ row by row: each data line gives one sample, and after arrsize
        /// samples the next capture row starts. It returns true only when exactly num_capture full
        /// rows were filled, and any extra lines after that are ignored.
        /// </summary>
        private bool getIQDatafromTextFile(string filepath, double[,] arrI, double[,] arrQ, uint num_capture, uint arrsize)
        {
            StreamReader readsifile = new StreamReader(filepath);
            if ((readsifile == null)) return false;
            string readstr = string.Empty;
            uint row = 0;
            int col = 0;       //number of valid data points collected in each capture line
            int numvalidpt = 0;
            //skip the first 8 lines
            for (int i = 0; i < 8; i++)
            {
                // The first eight lines are skipped as a header; a file with fewer lines just
                // leaves readstr null and ends in the size-mismatch message.
                readsifile.ReadLine();
            }
            try
            {
                readstr = readsifile.ReadLine();
                // With arrsize 4 and num_capture 2, the loop reads eight data lines, and row
                // reaching 2 ends it.
                while (readstr != null && (col < arrsize && row < num_capture))   //check the size again
                {
                    //read line one by one
                    string[] words = readstr.Split(" ".ToCharArray());
                    arrI[row, col] = Convert.ToDouble(words[0]);
                    arrQ[row, col] = Convert.ToDouble(words[2]);
                    col++;
                    readstr = readsifile.ReadLine();
                    if (col == arrsize)
                    {
                        // numvalidpt is only set when a row completes, so a final partial row
                        // leaves it unchanged and row below num_capture fails the check below.
                        numvalidpt = col;
                        col = 0;
                        row++;
                    }
                }
            }
            catch (Exception ex)
            {
                // After a parse or index error, the reader falls through to the size check, which
                // normally shows the mismatch message as well.
                MessageBox.Show("Exception reading IQ file: " + ex);
                if (readsifile != null) readsifile.Close();
            }

            if (readsifile != null) readsifile.Close();

            if (numvalidpt == arrsize && row == num_capture)
            {
                return true;
            }
            else
            {
                MessageBox.Show("Data size in file does not match analysis dimensions", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Unpacks the binary file, in which each byte carries two IQ sample pairs in 2-bit fields,
        /// into flat arrays. It then copies them row by row into the numCap-by-capSize output
        /// arrays.
        /// </summary>
        private bool getIQDatafromBinaryFile(string filepath, uint numCap, uint capSize, double[,] arrI_2D, double[,] arrQ_2D)
        {
            FileStream fs = File.OpenRead(filepath);
            BinaryReader br = new BinaryReader(fs);
            if (br == null) return false;
            // Four 2-bit fields per byte make two samples per byte, so numCap*capSize samples need
            // half that many bytes. For example, 10 captures of 1024 samples need 5120 bytes.
            uint N = (numCap * capSize) / 2;
            int[] arrTempI = new int[N * 2];  //each byte containts two samples of IQ, high bit contains first sample, 
            int[] arrTempQ = new int[N * 2];
            byte[] arrByte;
            int numReadin;
            byte signbit;
            UInt32 i;

            try
            {
                arrByte = new byte[N];
                // The whole block is requested in one Read call; a short count means the file is
                // too small for the chosen dimensions.
                numReadin = br.Read(arrByte, 0, (int)N);

                if (numReadin < N)
                {
                    if (fs != null) fs.Close();
                    if (br != null) br.Close();
                    MessageBox.Show("File does not contain enough data for desired analysis dimensions.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                signbit = 0;
                // For byte i, bits 0-1 give I[2i], bits 2-3 give Q[2i], bits 4-5 give I[2i+1] and
                // bits 6-7 give Q[2i+1]. The masked value keeps its bit position, and translateIQ
                // accepts each position.
                for (i = 0; i < N; i++)
                {
                    //Translate i
                    signbit = (byte)(arrByte[i] & (3 << 0));
                    arrTempI[2 * i] = translateIQ(signbit);

                    //Translate q
                    signbit = (byte)(arrByte[i] & (3 << 2));
                    arrTempQ[2 * i] = translateIQ(signbit);

                    //Translate i+1
                    signbit = (byte)(arrByte[i] & (3 << 4));
                    arrTempI[2 * i + 1] = translateIQ(signbit);

                    //Translate q+1
                    signbit = (byte)(arrByte[i] & (3 << 6));
                    arrTempQ[2 * i + 1] = translateIQ(signbit);

                }
            }
            catch
            {
                MessageBox.Show("Error reading IQ data binary file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (fs != null) fs.Close();
                if (br != null) br.Close();
                return false;
            }
            if (fs != null) fs.Close();
            if (br != null) br.Close();
            // k walks the flat arrays in order, so sample m of capture j comes from flat index
            // j*capSize + m.
            int k = 0;
            try
            {
                for (uint j = 0; j < numCap; j++)
                {
                    for (uint m = 0; m <capSize; m++)
                    {
                        arrI_2D[j, m] = arrTempI[k];
                        arrQ_2D[j, m] = arrTempQ[k];
                        k++;
                    }
                }
            }
            catch
            {
                // An output array smaller than numCap by capSize throws here, and the method
                // reports it and returns false.
                MessageBox.Show("Error copy IQ raw data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Maps one masked 2-bit field to a level. Pattern 00 gives +1, 01 gives +3, 10 gives -1
        /// and 11 gives -3, whichever bit pair it sits in. For example, byte 0b00011011 decodes as
        /// I=-3 (11), Q=-1 (10 masked to 8), next I=+3 (01 masked to 16) and next Q=+1 (00).
        /// </summary>
        private Int32 translateIQ(byte binvalue)
        {
            Int32 iqvalue = 0;
            switch (binvalue)
            {
                // A zero field is the same value in every position, so one case covers all four
                // pairs.
                case 0:
                    iqvalue = 1;
                    break;
                case 1:
                case 4:
                case 16:
                case 64:
                    iqvalue = 3;
                    break;
                case 2:
                case 8:
                case 32:
                case 128:
                    iqvalue = -1;
                    break;
                case 3:
                case 12:
                case 48:
                case 192:
                    iqvalue = -3;
                    break;
            }
            // Any value outside the listed cases, such as an unmasked byte, falls through and
            // returns 0.
            return iqvalue;
        }

        /// <summary>
        /// Sets _freq_sampling_Hz from the 2fo radio button, _freq_res_Hz as fs divided by the
        /// capture size, and a centered axis running from -fs/2 up to fs/2 minus one bin.
        /// </summary>
        private void get_Freqaxis(uint captureSize)
        {
            _arr_freq_axis_Hz = new double[captureSize];
            if (radioButton_2fo.Checked)
            {
                _freq_sampling_Hz = 2.046125E6;
            }
            else
            {
                _freq_sampling_Hz = 8.184500E6;
            }

            // With the 2fo rate and 1024 samples, the resolution is 2046125/1024 ≈ 1998.17 Hz.
            _freq_res_Hz = _freq_sampling_Hz / captureSize;

            for (int i = 0; i < captureSize; i++)
            {
                // Index 0 maps to -fs/2 (about -1023062.5 Hz for 2fo) and index captureSize/2 to 0
                // Hz, matching myfft's shifted output where DC sits at index n/2.
                _arr_freq_axis_Hz[i] = _freq_sampling_Hz * i / captureSize - _freq_sampling_Hz / 2;
            }
        }

        /// <summary>
        /// Builds a symmetric Hanning window into _arr_Hanning_Window by computing the first half
        /// and mirroring it onto the second.
        /// </summary>
        private void getHanningWindow(uint captureSize)
        {
            double[] arrtemp = new double[captureSize / 2];
            _arr_Hanning_Window = new double[captureSize];
            for (int i = 0; i < captureSize / 2; i++)
            {
                // Using i+1 over captureSize+1 keeps the end points above zero: for N=4 the first
                // entry is 0.5*(1-cos(2π/5)) ≈ 0.345.
                arrtemp[i] = 0.5 * (1 - Math.Cos(2 * Math.PI * (i + 1) / (captureSize + 1)));
                _arr_Hanning_Window[i] = arrtemp[i];
                // The mirror writes from the far end inward, so for an even captureSize every
                // entry is written.
                _arr_Hanning_Window[captureSize - 1 - i] = arrtemp[i];
            }
        }

        /// <summary>
        /// Direct DFT costing n² operations: each output bin sums over all n inputs, so it is far
        /// slower than FFT for large captures.
        /// </summary>
        public void myfft(int n, double[] mag, double[] phase, double[] tsig_r, double[] tsig_i)
        {
            //This function take a time-domain signal represented by the arrays tsig_r, tsig_i and transform
            //it in to frequency domain.
            //tsig_r: a real array that hold the original signal
            //tsig_i:  a real array that hold the imaginary signal
            //mag: a real array that hold the magnitude obtained from the fourier transformation
            //phase: a real array that hold the corresponding phase information
            //n = size of the array mag and phase
            int i, j;
            double arg = 2.0 * Math.PI / n;
            double a, temp, sumr, sumi, ang;

            for (i = 0; i < n; i++)    //Number of frequency points
            {
                sumr = sumi = 0;
                for (j = 0; j < n; j++)  //Final ouptut at frequency i is the sum over n time-domain points
                {
                    ang = arg * j * i;
                    // These two sums are the real and imaginary parts of the sum of (r + j·i)(cos
                    // − j·sin), a forward transform with a negative exponent.
                    sumr += tsig_r[j] * Math.Cos(ang) + tsig_i[j] * Math.Sin(ang);
                    sumi += tsig_i[j] * Math.Cos(ang) - tsig_r[j] * Math.Sin(ang);
                }
                temp = Math.Sqrt(sumr * sumr + sumi * sumi);
                // Phase is stored in degrees, in the range from -180 to 180.
                a = Math.Atan2(sumi, sumr) * 180 / Math.PI;

                // The output is rotated by n/2 so negative frequencies come first. With n=8, bin 0
                // (DC) lands at index 4 and bin 4 at index 0, matching get_Freqaxis.
                if (i >= n / 2)
                {
                    mag[i - n / 2] = temp;
                    phase[i - n / 2] = a;
                }
                else
                {
                    mag[i + n / 2] = temp;
                    phase[i + n / 2] = a;
                }
            }

        }

        /// <summary>
        /// In-place radix-2 transform of one row of x (real) and y (imaginary). capture_Size must
        /// be a power of two, because m counts halvings and any leftover remainder is dropped.
        /// </summary>
        private void FFT(uint row, uint capture_Size, double[,] x, double[,] y, int sign)
        {
            long n, i, j, k, n2, i1, l, l1, l2;
            double c1, c2, tx, ty, t1, t2, u1, u2, z;
            long m = 0;
            n = capture_Size;
            m = 0;
            // This loop shifts only the parameter copy, so n keeps the original length. For 1024
            // samples, m ends at 10.
            while (capture_Size > 1)
            {
                m++;
                capture_Size >>= 1;
            }

            /* Do the bit reversal */
            n2 = n >> 1;
            i = 0;
            // Bit-reversal reordering: i tracks the reversed index of j, and swapping only when j
            // < i moves each pair once. For n=8, index 1 (001) swaps with 4 (100) and 3 (011) with
            // 6 (110).
            for (j = 0; j < (n - 1); j++)
            {
                if (j < i)
                {
                    /* swap */
                    tx = x[row, j];
                    ty = y[row, j];
                    x[row, j] = x[row, i];
                    y[row, j] = y[row, i];
                    x[row, i] = tx;
                    y[row, i] = ty;
                }
                k = n2;
                while (k <= i)
                {
                    i -= k;
                    k >>= 1;
                }
                i += k;
            }
            /* Compute the FFT */
            c1 = -1.0;
            c2 = 0.0;
            l2 = 1;
            for (l = 0; l < m; l++)
            {
                l1 = l2;
                l2 <<= 1;
                u1 = 1.0;
                u2 = 0.0;
                for (j = 0; j < l1; j++)
                {
                    // Butterfly: the lower element times the current twiddle is subtracted from
                    // and added to the upper element, in place.
                    for (i = j; i < n; i += l2)
                    {
                        i1 = i + l1;
                        t1 = u1 * x[row, i1] - u2 * y[row, i1];
                        t2 = u1 * y[row, i1] + u2 * x[row, i1];
                        x[row, i1] = x[row, i] - t1;
                        y[row, i1] = y[row, i] - t2;
                        x[row, i] += t1;
                        y[row, i] += t2;
                    }
                    // Rotates the twiddle (u1,u2) by the stage step (c1,c2) through complex
                    // multiplication, so no trigonometric calls run inside the loop.
                    z = u1 * c1 - u2 * c2;
                    u2 = u1 * c2 + u2 * c1;
                    u1 = z;
                }
                // The half-angle formulas halve the step angle for the next stage. sign 1 negates
                // the sine, giving the negative-exponent transform; any other value keeps it
                // positive.
                c2 = Math.Sqrt((1.0 - c1) / 2.0);
                if (sign == 1)
                    c2 = -c2;
                c1 = Math.Sqrt((1.0 + c1) / 2.0);
            }
            /* Scaling for forward transform */
            if (sign == 1)
            {
                // Only sign 1 divides by n, so a sign-1 transform followed by another sign's
                // transform returns the original samples.
                for (i = 0; i < n; i++)
                {
                    x[row, i] /= n;
                    y[row, i] /= n;
                }
            }
        }

        private void swap(ref double a, ref double b)
        {
            double temp = b;
            b = a;
            a = temp;
        }

        /// <summary>
        /// The sum includes both startidx and stopidx.
        /// </summary>
        private double arrSum_dbl_1d(double[] arr, int startidx, int stopidx)
        {
            double sum = 0;
            for (int i = startidx; i <= stopidx; i++)
            {
                sum += arr[i];
            }
            return sum;
        }

        /// <summary>
        /// Starts from 0.0 with idx 0, so if no element is above zero it returns 0.0 and idx 0.
        /// Ties keep the first index because the comparison is strict.
        /// </summary>
        private double arrmax_dbl_1d(double[] arr, ref int idx)
        {
            int arrsize = arr.Length;
            double maxvalue = 0.0;
            idx = 0;
            for (int i = 0; i < arrsize; i++)
            {
                if (arr[i] > maxvalue)
                {
                    maxvalue = arr[i];
                    idx = i;
                }
            }
            return maxvalue;
        }

        private double arrMin_dbl_1d(double[] arr)
        {
            int arrsize = arr.Length;
            // This starting value is returned unchanged for an empty array or one whose values are
            // all above it.
            double minvalue = 99999999999.0;

            for (int i = 0; i < arrsize; i++)
            {
                if (arr[i] < minvalue)
                {
                    minvalue = arr[i];
                }
                
            }
            return minvalue;
        }

        /// <summary>
        /// Scans one row across the second dimension. Values at or below the -999999999 start value
        /// leave it as the result.
        /// </summary>
        private double arrmax_dbl_2d(uint row, double[,] arr)
        {
            int arrsize = arr.GetLength(1);
            double maxvalue = -999999999.0;
            for (int i = 0; i < arrsize; i++)
            {
                if (arr[row, i] > maxvalue)
                {
                    maxvalue = arr[row, i];
                }
            }
            return maxvalue;
        }

        /// <summary>
        /// Same scan, also reporting the column of the first maximum; idx stays 0 if nothing beats
        /// the start value.
        /// </summary>
        private double arrmax_dbl_2d(uint row, double[,] arr, ref int idx)
        {
            int arrsize = arr.GetLength(1);
            double maxvalue = -999999999.0;
            idx = 0;
            for (int i = 0; i < arrsize; i++)
            {
                if (arr[row, i] > maxvalue)
                {
                    maxvalue = arr[row, i];
                    idx = i;
                }
            }
            return maxvalue;
        }

        private void frmFilePlotsTM9_Load(object sender, EventArgs e)
        {
            // The View Report button stays disabled until a report has been written by
            // button_Report_Click.
            button_Report.Enabled = false;
            button_viewReport.Enabled = false;
            
            loadDisplayColumnHeader();
            enableDisableControlsBasedOnTMType();
            enableDisableControlsBasedOnSamplingFrequency();
            // Marketing users get groupBox1 hidden; the browse dialog also limits them to .bin
            // files.
            if (clsGlobal.IsAllMarketingUser())
            {
                groupBox1.Visible = false;
            }
            else
            {
                groupBox1.Visible = true;
            }
            // The status label and output-file link start empty, and the link stays disabled.
            label_collectionStatus.Text = "";
            button_outFileLink.Text = "";
            button_outFileLink.Enabled = false;
        }
        private void toolStripButton_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "bin";
            if (clsGlobal.IsAllMarketingUser())
            {
                ofd.Filter = "bin files (*.bin)|*.bin";
            }
            else
            {
                // Other users may also pick .txt files, which are read by getIQDatafromTextFile
                // rather than the binary reader.
                ofd.Filter = "bin files (*.bin)|*.bin|text Files (*.txt)|*.txt";
            }
           DialogResult dr = ofd.ShowDialog();
           if (dr == DialogResult.OK)
           {
               // The chosen path is stored for later loading and shown in the toolbar; cancelling
               // keeps the previous path.
               _IQDatafilePath = ofd.FileName;
               toolStripTextBox_FilePath.Text = _IQDatafilePath;
           } 
           else
           {
               return;
           }
        }

        private void toolStripButton_clearGraph_Click(object sender, EventArgs e)
        {
            ClearGraph();
        }

        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            ClearGraph();
            // The chart is redrawn with the capture count and size currently held in the fields.
            createChart(_numCaptures, _captureSize);
            splitContainer1.Refresh();
        }


        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_viewReport_Click_1(object sender, EventArgs e)
        {
            if (File.Exists(_filepath_tm9_Report))
            {
                // Opens the report in Notepad as a separate process; the form does not wait for
                // it.
                System.Diagnostics.Process.Start("notepad.exe", _filepath_tm9_Report);
            }
            else
            {
                MessageBox.Show("Report not generated", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void captureSizeLabel_MouseHover(object sender, EventArgs e)
        {
            string ts = "Number of samples times 1024";
            // The tooltip is anchored to label1 and stays up for 10 seconds.
            toolTip1.Show(ts, label1, 10000);
        }

        // Handles the Click event on buttonHelp. Display plot help.
        private void buttonTM9Help_Click(object sender, EventArgs e)
        {
            MessageBox.Show(clsGlobal.PlotHelpString, "Plot Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region livesysfuncs

        private void radioButton_TM9A_CheckedChanged(object sender, EventArgs e)
        {
            // Both TM radio handlers call the same method, because checking one button unchecks
            // the other and fires both events.
            enableDisableControlsBasedOnTMType();
        }

        private void radioButton_TM9B_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableControlsBasedOnTMType();

        }

        private void radioButton_2fo_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableControlsBasedOnSamplingFrequency();
        }
        /// <summary>
        /// Exactly one pair of TM9a or TM9b input/output group boxes is enabled, decided only by
        /// radioButton_TM9A.
        /// </summary>
        private void enableDisableControlsBasedOnTMType()
        {
            if (radioButton_TM9A.Checked)
            {
                //enable TM9a controls
                groupBox_TM9a_input.Enabled = true;
                groupBox_TM9a_Output.Enabled = true;
                groupBox_TM9b_Input.Enabled = false;
                groupBox_TM9b_Output.Enabled = false;
            }
            else
            {
                //enable TM9b controls
                groupBox_TM9a_input.Enabled = false;
                groupBox_TM9a_Output.Enabled = false;
                groupBox_TM9b_Input.Enabled = true;
                groupBox_TM9b_Output.Enabled = true;
            }
        }
        /// <summary>
        /// Only the text boxes are set, so these defaults overwrite any limits the user typed. In
        /// kHz, 2.046125 MHz/2 ≈ 1023 fits inside ±1050, and 8.1845 MHz/2 ≈ 4092 fits inside ±4093.
        /// </summary>
        private void enableDisableControlsBasedOnSamplingFrequency()
        {
            if (radioButton_2fo.Checked)
            {
                //X-axis
                toolStripTextBox_Min.Text = "-1050";
                toolStripTextBox_Max.Text = "1050";
                //Y-axis
                toolStripTextBox_Ymin.Text = "-180";
                toolStripTextBox_Ymax.Text = "-100";
            }
            else
            {
                //Not 2fo
                //X-axis
                toolStripTextBox_Min.Text = "-4093";
                toolStripTextBox_Max.Text = "4093";
                //Y-axis
                toolStripTextBox_Ymin.Text = "-180";
                toolStripTextBox_Ymax.Text = "-100";
            }
        }

        private void radioButton_GPS_FreqPlan_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the guard lets only the
            // newly checked plan set _currentFreqPlan.
            if (radioButton_GPS_FreqPlan.Checked)
            {
                _currentFreqPlan = FreqPlans.GPS;
            }
        }

        private void radioButton_NoSpectrumShift_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_NoSpectrumShift.Checked)
            {
                _currentFreqPlan = FreqPlans.NoShift;
            }
        }

        private void radioButton_GLO_5t_FreqPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_GLO_5t_FreqPlan.Checked)
            {
                _currentFreqPlan = FreqPlans.GLO5t;
            }
        }

        private void radioButton_GLO_5xp_FreqPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_GLO_5xp_FreqPlan.Checked)
            {
                _currentFreqPlan = FreqPlans.GLO5xp;
            }
        }

        private void radioButton_BDS_FreqPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_BDS_FreqPlan.Checked)
            {
                _currentFreqPlan = FreqPlans.BDS;
            }
        }
        
        /// <summary>
        /// Adds eleven collection types in a fixed order and then selects GPS_2fo_IQ_Buffer_1. The
        /// selection works because that item was just added; calling the method again would add
        /// duplicates.
        /// </summary>
        private void FillDataCollectionTypes()
        {
            ComboBox.ObjectCollection cbo = this.comboBox_DataCollectionType.Items;
            cbo.Add(CW_CONFIG.GPS_Auto_Detect_Mode_On);
            cbo.Add(CW_CONFIG.GPS_Auto_Detect_Mode_Off);
            cbo.Add(CW_CONFIG.GPS_2fo_IQ_Buffer_1);
            cbo.Add(CW_CONFIG.GPS_2fo_IQ_Buffer_10);
            cbo.Add(CW_CONFIG.GPS_2fo_IQ_Buffer_16Kb);
            cbo.Add(CW_CONFIG.GPS_8fo_IQ_Buffer_1);
            cbo.Add(CW_CONFIG.GPS_8fo_IQ_Buffer_10);
            cbo.Add(CW_CONFIG.GPS_8fo_IQ_Buffer_16Kb);
            cbo.Add(CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_1);
            cbo.Add(CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_10);
            cbo.Add(CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_16Kb);
            this.comboBox_DataCollectionType.SelectedItem = CW_CONFIG.GPS_2fo_IQ_Buffer_1;
        }

        private void TM9Window_Paint(object sender, PaintEventArgs e)
        {
            //To avoid scientific notation
            TM9Chart.ChartAreas[0].AxisX.LabelStyle.Format = "{0:0}";
            TM9Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:0}";
        }
        #endregion livesysfuncs

        #region Cleanup
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, such as the tooltip, and is
            // disposed only on an explicit Dispose, not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion  

        /// <summary>
        /// Single shared instance. While it is open, later calls with any overload return it and
        /// ignore their arguments.
        /// </summary>
        public static frmFilePlotsTM9 GetChildInstance()
        {
            // A form that has been closed is disposed, so the check creates a fresh one instead of
            // returning the dead instance.
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                m_SChildform = new frmFilePlotsTM9();
            }
            return m_SChildform;
        }

        public static frmFilePlotsTM9 GetChildInstance(string fname, string[] paramValues)
        {
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                // fname and paramValues only reach the constructor when a new form is created.
                m_SChildform = new frmFilePlotsTM9(fname, paramValues);
            }
            return m_SChildform;
        }

        public static frmFilePlotsTM9 GetChildInstance(bool auto)
        {
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                // The auto flag is likewise used only when a new form has to be built.
                m_SChildform = new frmFilePlotsTM9(auto);
            }
            return m_SChildform;
        }
    }
}
