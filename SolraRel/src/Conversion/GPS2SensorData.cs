/*
 * Converts a comma-separated GPS log into hex sample dumps for four sensor streams. Lines starting
 * "41," set the current TOW, and each later "72,1," line adds its samples to the writer picked by
 * its ID. Each group of samples closes with a comment line holding that TOW and the group's
 * timestamp. A progress bar is updated on the UI thread as lines are read.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace SolraRel.Conversion
{
    class GPS2SensorData
    {
        /// <summary>
        /// Characters read so far, used for the progress percentage; it is a field, so it keeps
        /// counting across calls on the same instance.
        /// </summary>
        private long currentSize = 0;
        string line = string.Empty;

        public GPS2SensorData()
        {
        }

        /// <summary>
        /// inputFileLength should be in the same units as characters read. The four writers stay
        /// open and owned by the caller; nothing here flushes or closes them.
        /// </summary>
        public void DoConversion(StreamReader sr1, double inputFileLength, ProgressBar progressBar1, StreamWriter wr1, StreamWriter wr2, StreamWriter wr3, StreamWriter wr4)
        {
            // Holds the TOW from the last "41," line seen, so it labels every sample group after
            // it until the next one; it stays 0 before any such line.
            UInt32 tow_in_ms = 0;
            while ((line = sr1.ReadLine()) != null)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    //<--  KEEP TRACK OF NUMBER OF CHARACTERS READ -->//
                    currentSize += line.Length;
                    // Line breaks are not counted, so the percentage can trail the real position;
                    // the clamp below covers the other direction.
                    int percent = (int)(((double)currentSize / (double)inputFileLength) * 100);
                    if (percent > 100)
                    {
                        percent = 100;
                    }
                    //<--  UPDATE PROGRESS BAR -->//
                    progressBar1.BeginInvoke(new EventHandler(delegate
                    {
                        progressBar1.Value = percent;
                    }));

                    if (line.StartsWith("41,"))
                    {

                        string[] input = line.Split(',');
                        if (input.Length >= 5)
                        {
                            // Field 4 of a message-41 line is the TOW in milliseconds.
                            tow_in_ms = Convert.ToUInt32(input[4]);
                        }
                    }
                    else if (line.StartsWith("72,1,"))
                    {
                        string[] input = line.Split(',');
                        UInt32 id = 0;
                        if (input.Length >= 3)
                        {
                            // Field 2 is the sensor ID that picks the output writer; an ID
                            // matching none of the four writes nothing, but its fields are still
                            // parsed.
                            id = Convert.ToUInt32(input[2]);
                        }
                        UInt32 num_data = 0;
                        UInt32 num_addr = 0;
                        UInt32 len = 0;
                        if (input.Length >= 5)
                        {
                            num_data = Convert.ToUInt32(input[3]);
                            num_addr = Convert.ToUInt32(input[4]);
                            // Each address group holds one timestamp followed by num_data values,
                            // hence the +1.
                            len = num_data + 1;
                        }
                        // If fields 3 and 4 are missing, num_addr stays 0 and the line gives no
                        // output.
                        for (int h = 0; h < num_addr; h++)
                        {
                            UInt32 sample_timestamp = 0;
                            for (int i = 0; i < len; i++)
                            {
                                int offset = 6;
                                // Groups begin at field 6 and are len fields apart; with
                                // num_data=2 and num_addr=2, len=3, group 0 uses fields 6-8 and
                                // group 1 fields 9-11, the first of each being the timestamp.
                                int tmp = offset + h * (int)len + i;

                                if (i == 0)
                                {
                                    sample_timestamp = Convert.ToUInt32(input[tmp]);
                                    continue;
                                }
                                UInt32 acqnum = Convert.ToUInt32(input[tmp]);
                                // X2 gives at least two uppercase hex digits plus a space, so 10
                                // becomes "0A " and 300 becomes "12C ".
                                string tmpstr = string.Format("{0:X2} ", acqnum);

                                if (id == 32770)
                                {
                                    wr1.Write(tmpstr);
                                }
                                else if (id == 32769)
                                {
                                    wr2.Write(tmpstr);
                                }
                                else if (id == 32771)
                                {
                                    wr3.Write(tmpstr);
                                }
                                else if (id == 32772)
                                {
                                    wr4.Write(tmpstr);
                                }
                            }

                            // Ends the group's hex run with the TOW and the group timestamp, so
                            // each group takes one output line.
                            string str = string.Format("// TOW (ms) = {0},  SampleTimestamp = {1} \n", tow_in_ms, sample_timestamp);
                            if (id == 32770)
                            {
                                wr1.Write(str);
                            }
                            else if (id == 32769)
                            {
                                wr2.Write(str);
                            }
                            else if (id == 32771)
                            {
                                wr3.Write(str);
                            }
                            else if (id == 32772)
                            {
                                wr4.Write(str);
                            }
                        }
                    }
                }
            }
        }
    }
}
