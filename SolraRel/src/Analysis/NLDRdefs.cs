/*
 * Holds a navigation fix record and two static helpers that decode a hex-string message into text
 * fields. Each helper converts the hex to bytes, passes the bytes to the shared global protocol
 * decoder, and splits its comma-separated result. Null or empty input instead returns a fixed-size
 * array of "0" strings.
 */
using System;
using SolraRel.Utilities;

namespace SolraRel.Analysis
{
    public class CNavLibOutputFix
    {
        public bool valid;
        public ushort gps_week;
        public ulong TOW;
        public double latitude;
        public double longitude;
        public ushort height;
        public double er_el_ang;
        public double maj_std_er;
        public double min_std_er;

    }
    public class msgDecoded
    {
        /// <summary>
        /// Null or empty input returns 0x79 (121) entries of "0". Otherwise the array length
        /// follows however many commas the decoder's output contains, so it need not be 121.
        /// </summary>
        public static string[] DecodeMsg(string message)
        {
            if (message == null || message.Length == 0)
            {
                string[] str = new string[0x79];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = "0";
                }
                return str;
            }
            byte[] data = HelperFunctions.HexToByte(message);
            // The decoder may update this flag through ref, but its value after the call is never
            // read here.
            bool procInputStr = false;
            string test = General.clsGlobal.g_Protocols.ConvertRawToFields(data, ref procInputStr, false);
            string[] Decodestr = test.Split(new char[] { ',' });
            return Decodestr;
        }
    }

    public class msgInputDecoded
    {
        public static string[] DecodeInputMsg(string message)
        {
            if (message == null || message.Length == 0)
            {
                // The input variant's placeholder array has 0x339 (825) entries, which differs
                // from the 121 used by DecodeMsg.
                string[] str = new string[0x339];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = "0";
                }
                return str;
            }
            byte[] data = HelperFunctions.HexToByte(message);
            string test = General.clsGlobal.g_Protocols.ConvertRawToFieldsForInput(data);
            string[] Decodestr = test.Split(new char[] { ',' });
            return Decodestr;
        }
    }
}
