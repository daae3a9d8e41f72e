/*
 * Parses a comma-separated line for message 222, sub-ID 128, into a response format and, only for
 * the fallback-position format, a reference position. The outer factory checks the two ID fields
 * and reads the format from field 5. It then passes the same line with start index 6 to the nested
 * parser, which reads nine consecutive fields.
 */
using System;
using SolraRel.General;
using Common;

namespace SolraRel.Data
{
    public class InputDataMessage222_128
    {
        // MSG 222_128  Input_Ref_Position
        public WiFiAssistanceResponseFormat Format;
        public WIFI_AST_REF_POS Ref_Pos;

        public class WIFI_AST_REF_POS
        {
            public uint TimeOfFix;
            /// <summary>
            /// Latitude, longitude and altitude keep clsGlobal.INVALID_NUMBER until a parse fills
            /// them.
            /// </summary>
            public double Latitude = clsGlobal.INVALID_NUMBER;
            public double Longitude = clsGlobal.INVALID_NUMBER;
            public double Altitude = clsGlobal.INVALID_NUMBER;
            public ushort ScaleUnit;
            public ushort UncertaintyMajorLength;
            public ushort UncertaintyMinorLength;
            public ushort UncertaintyAngle;
            public ushort UncertaintyAltitude;

            /// <summary>
            /// Reads nine fields in order from index start, advancing start after each one. A
            /// missing field throws IndexOutOfRangeException, and a value out of range for its
            /// target type makes Convert throw.
            /// </summary>
            public static WIFI_AST_REF_POS CreateFromGPSLine(int start, string csvLine)
            {
                string[] chars = csvLine.Split(',');
                // factor is 1/2^32. Adding 1.0 makes the sum a double, so UInt32.MaxValue + 1 does
                // not overflow.
                double factor = 1.0/(UInt32.MaxValue+1.0);
                // Latitude and longitude are signed 32-bit fractions of a full circle: a raw value
                // of 1073741824 (2^30) gives 2^30 * 360 / 2^32 = 90 degrees.
                return new WIFI_AST_REF_POS
                {
                    TimeOfFix = Convert.ToUInt32(chars[start++]),
                    Latitude =  Convert.ToInt32(chars[start++]) * 360.0 * factor,
                    Longitude = Convert.ToInt32(chars[start++]) * 360.0 * factor,
                    Altitude =  Convert.ToInt16(chars[start++]),
                    ScaleUnit = Convert.ToUInt16(chars[start++]),
                    UncertaintyMajorLength = Convert.ToUInt16(chars[start++]),
                    UncertaintyMinorLength = Convert.ToUInt16(chars[start++]),
                    UncertaintyAngle = Convert.ToUInt16(chars[start++]),
                    UncertaintyAltitude = Convert.ToUInt16(chars[start++])
                };
            }
        }

        public static InputDataMessage222_128 CreateFromGPSLine(string rs_msg222_128)
        {
            CheckId(222, 128, rs_msg222_128);
            string[] chars = rs_msg222_128.Split(',');
            var dataMessage = new InputDataMessage222_128();
            dataMessage.Format = (WiFiAssistanceResponseFormat)Convert.ToByte(chars[5]);
            // For any other format Ref_Pos stays null, so readers must check Format first.
            if (dataMessage.Format == WiFiAssistanceResponseFormat.Fallback_Pos)
            {
                WIFI_AST_REF_POS refPos = WIFI_AST_REF_POS.CreateFromGPSLine(6, rs_msg222_128);
                dataMessage.Ref_Pos = refPos;
            }
            return dataMessage;
        }


        /// <summary>
        /// Throws ArgumentException when field 0 or 1 differs from the expected IDs; a non-numeric
        /// field makes Int32.Parse throw FormatException instead.
        /// </summary>
        private static void CheckId(byte msgId, byte subId, string gpsLine)
        {
            string[] items = gpsLine.Split(',');
            if (Int32.Parse(items[0]) != msgId || Int32.Parse(items[1]) != subId)
            {
                throw new ArgumentException(string.Format("Invalid gps line for MSG {0},{1}: {2}", msgId, subId,
                                                          gpsLine));
            }
        }
    }
}
