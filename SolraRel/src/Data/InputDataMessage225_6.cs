/*
 * Collects the eight text fields of message 225.6 from one of two sources: a hashtable of decoded
 * outputs keyed by descriptive names, or a comma-separated GPS line read at fixed column
 * positions. Both paths keep the values as raw strings and leave conversion to the caller. From
 * the hashtable, a missing key leaves its field null.
 */
using System;
using System.Collections;
namespace SolraRel.Data
{
    public class InputDataMessage225_6
    {
        public string TTFFReset;
        public string TTFFAided;
        public string TTFFFirstNav;
        public string FreqErr;
        public string FreqUncer;
        public string TimeErr;
        public string TimeUncer;
        public string Reserved1;

        /// <summary>
        /// A missing key leaves value unchanged, so the field stays null. An entry that is not an
        /// OutputMsg makes the cast throw InvalidCastException.
        /// </summary>
        private static void ReadValue(Hashtable msgH, string name, ref string value)
        {
            if (msgH.ContainsKey(name))
            {
                value = (((MessageHandling.OutputMsg)msgH[name]).decodeValue);
            }
        }
        public static InputDataMessage225_6 CreateFromHashtable(Hashtable msgH)
        {
            InputDataMessage225_6 toReturn = new InputDataMessage225_6();
            InputDataMessage225_6.ReadValue(msgH, "TTFF since reset", ref toReturn.TTFFReset);
            InputDataMessage225_6.ReadValue(msgH, "TTFF since all aiding received", ref toReturn.TTFFAided);
            InputDataMessage225_6.ReadValue(msgH, "TTFF first nav since reset", ref toReturn.TTFFFirstNav);
            InputDataMessage225_6.ReadValue(msgH, "Frequency Aiding Error", ref toReturn.FreqErr);
            InputDataMessage225_6.ReadValue(msgH, "Frequency Uncertainty", ref toReturn.FreqUncer);
            InputDataMessage225_6.ReadValue(msgH, "Time Aiding Error", ref toReturn.TimeErr);
            InputDataMessage225_6.ReadValue(msgH, "Time Uncertainty", ref toReturn.TimeUncer);
            InputDataMessage225_6.ReadValue(msgH, "Reserved1", ref toReturn.Reserved1);
            return toReturn;
        }
        /// <summary>
        /// Columns are not in field order (TimeErr comes from column 8, FreqErr from 9, TimeUncer
        /// from 12, FreqUncer from 13). A line with fewer than 21 columns throws
        /// IndexOutOfRangeException. Because Split never yields null elements, every field is set,
        /// possibly to an empty string.
        /// </summary>
        public static InputDataMessage225_6 CreateFromGPSLine(string msg225_6_gpsLine) 
        {
            InputDataMessage225_6 toReturn = new InputDataMessage225_6();
            string[] parsedStrings = msg225_6_gpsLine.Split(',');
            {
                toReturn.TTFFReset = parsedStrings[2];
                toReturn.TTFFAided = parsedStrings[3];
                toReturn.TTFFFirstNav = parsedStrings[4];
                toReturn.FreqErr = parsedStrings[9];
                toReturn.FreqUncer = parsedStrings[13];
                toReturn.TimeErr = parsedStrings[8];
                toReturn.TimeUncer = parsedStrings[12];
                toReturn.Reserved1 = parsedStrings[20];
            }
            return toReturn;
        }
    }
}
