/*
 * Builds reset timing results from a 225.6 message given as a GPS line, a hashtable or an already
 * parsed message; the first two overloads parse and then delegate to the third. Fields start at a
 * -9999 sentinel, so a value the message did not supply stays recognisable. TTFF values are
 * converted from tenths of a second to seconds, and two of them are optionally reduced by a global
 * RF delay.
 */
using System;
using System.Collections;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.Data 
{
    partial class ResetData
    {
        /// <summary>
        /// Sentinel default that stays in place when the matching message field is null.
        /// </summary>
        public double TTFFReset = -9999d;
        public double TTFFAided = -9999d;
        public double TTFFFirstNav = -9999d;
        public string FreqErr = "-9999";
        public string FreqUncer = "-9999";
        public string TimeErr = "-9999";
        public string TimeUncer = "-9999";
        public string AidingFlags = string.Empty;

        public static ResetData CreateFromMessge225_6(string gpsLine)
        {
            InputDataMessage225_6 message = InputDataMessage225_6.CreateFromGPSLine(gpsLine);
            return ResetData.CreateFromMessge225_6(message);
        }
        public static ResetData CreateFromMessge225_6(Hashtable msgH)
        {
            InputDataMessage225_6 message = InputDataMessage225_6.CreateFromHashtable(msgH);
            return ResetData.CreateFromMessge225_6(message);
        }
        public static ResetData CreateFromMessge225_6(InputDataMessage225_6 message)
        {
            ResetData toReturn = new ResetData();

            if (message.TTFFReset != null)
            {
                toReturn.TTFFReset = (Convert.ToDouble(message.TTFFReset) / 10);
                // 225.6's TTFF Reset is in 100ms resolution, but the TTFF is 1sec
                if (clsGlobal.IsResetDelayRF == true)
                {
                    toReturn.TTFFReset -= clsGlobal.DelayTimeRF;
                }
            }
            
            if (message.TTFFAided != null)
            {
                toReturn.TTFFAided = (Convert.ToDouble(message.TTFFAided) / 10);
                // 225.6's TTFF Reset is in 100ms resolution, but the TTFF is 1sec
                if (clsGlobal.IsResetDelayRF == true)
                {
                    toReturn.TTFFAided -= clsGlobal.DelayTimeRF;
                }
            }
            // Unlike the two TTFF values above, this one is not reduced by the RF delay.
            if (message.TTFFFirstNav != null)
            {
                toReturn.TTFFFirstNav = (Convert.ToDouble(message.TTFFFirstNav) / 10);
            }
            if (message.FreqErr != null)
            {
                toReturn.FreqErr = (message.FreqErr);
            }
            if (message.FreqUncer != null)
            {
                toReturn.FreqUncer = (message.FreqUncer);
            }
            if (message.TimeErr != null)
            {
                toReturn.TimeErr = (message.TimeErr);
            }
            if (message.TimeUncer != null)
            {
                toReturn.TimeUncer = (message.TimeUncer);
            }
            if (message.Reserved1 != null)
            {
                // Throws FormatException for non-integer text and OverflowException outside 0–255.
                // The round trip normalises the text, for example "007" becomes "7".
                toReturn.AidingFlags = Convert.ToByte(message.Reserved1).ToString();
            }
            return toReturn;
        }

        /// <summary>
        /// The line is parsed by the Msg.Factory singleton into a BaseMessage before conversion.
        /// </summary>
        public static ResetData CreateFromMessge225_7(string gpsLine)
        {
            Msg.BaseMessage message = Msg.Factory.Instance().CreateFromString(gpsLine);
            return ResetData.CreateFromMessage225_7(message);
        }
    }
}
