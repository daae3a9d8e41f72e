using System;
using System.Globalization;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Pieces of the aiding answers the program sends on the receiver's requests.
    /// </summary>
    public static class utils_AutoReply
    {
        /// <summary>Size in ppm of one unit of a scaled frequency offset.</summary>
        public const double SCALED_FREQ_OFFSET_PPM = 0.001;

        /// <summary>GPS L1 carrier in MHz: a clock drift of this many Hz is one ppm.</summary>
        private const double L1_MHZ = 1575.42;

        /// <summary>
        /// The frame checksum of a payload given as hex (spaces allowed): the sum of its bytes
        /// kept to 15 bits, as four hex digits. spaced gives it as two bytes between spaces
        /// (" 01 AF "), for frames written with spaces; otherwise "01AF".
        /// </summary>
        public static string GetChecksum(string payloadHex, bool spaced)
        {
            ushort checksum = HelperFunctions.OspChecksum(HelperFunctions.HexToByte(payloadHex));
            if (spaced)
                return string.Format(CultureInfo.InvariantCulture, " {0:X2} {1:X2} ", checksum >> 8, checksum & 0xFF);
            return checksum.ToString("X4", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The frequency offset of a frequency transfer response in units of
        /// SCALED_FREQ_OFFSET_PPM. With specifiedRefFreq, or before the receiver has reported a
        /// clock drift, freqOffset (ppm) is sent; otherwise the clock drift the receiver reported
        /// in the last aiding session against the nominal drift of the RF front end
        /// (lastClockDrift, or the default of defaultFreqIndex when it is 0), both in Hz at L1. The accuracy and the aiding method travel in other
        /// fields of the response.
        /// </summary>
        public static int getScaleFreqOffset(int defaultFreqIndex, double accuracy, double freqOffset,
            double lastClockDrift, double lastReportedClockDrift, bool specifiedRefFreq, int freqAidingMethod)
        {
            double offsetPpm;
            if (specifiedRefFreq || lastReportedClockDrift == 0)
            {
                offsetPpm = freqOffset;
            }
            else
            {
                double nominal = lastClockDrift;
                if (nominal == 0 && defaultFreqIndex >= 0 && defaultFreqIndex < General.clsGlobal.DEFAULT_RF_FREQ.Length)
                    nominal = General.clsGlobal.DEFAULT_RF_FREQ[defaultFreqIndex];
                offsetPpm = (lastReportedClockDrift - nominal) / L1_MHZ;
            }
            double scaled = Math.Round(offsetPpm / SCALED_FREQ_OFFSET_PPM);
            return (int)Math.Max(short.MinValue, Math.Min(short.MaxValue, scaled));
        }
    }
}
