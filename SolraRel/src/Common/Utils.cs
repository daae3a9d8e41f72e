/*
 * Static helpers for setting and testing bits in a uint, parsing text to numbers with a fallback
 * default, ordering two time-of-week values across a week rollover, listing serial ports, and
 * reading the number that follows a key in space-separated text. The methods keep no state and can
 * be called in any order.
 */
using System;
using System.Linq;
using System.IO.Ports;

namespace Common
{
    class Utils
    {
        public static bool HasBit(uint value, int bitNumber)
        {
            // The mask is 2 to the power bitNumber, so bitNumber is expected in 0 to 31; bit 3
            // gives mask 8, which value 12 has set.
            uint hasbit = (uint)Math.Pow(2, bitNumber);
            return (value & hasbit) == hasbit;
        }

        public static void SetBit(ref uint value, int bitNumber)
        {
            uint hasbit = (uint)Math.Pow(2, bitNumber);
            value = value | hasbit;
        }

        public static UInt32 ToDefaultUInt32(string value, UInt32 def = 0)
        {
            UInt32 ret = 0;
            // TryParse fails on null, empty, non-numeric or out-of-range text, and the caller's
            // default is returned instead.
            if (UInt32.TryParse(value, out ret))
            {
                return ret;
            }
            else
            {
                return def;
            }
        }
        public static int ToDefaultInt32(string value, int def = 0)
        {
            int ret = 0;
            if (Int32.TryParse(value, out ret))
            {
                return ret;
            }
            else
            {
                return def;
            }
        }

        public static Double ToDefaultDouble(string value, Double def = 0)
        {
            Double ret = 0;
            if (Double.TryParse(value, out ret))
            {
                return ret;
            }
            else
            {
                return def;
            }
        }

        public static bool IsNearTOWLess(double first, double second)
        {
            double firsttowTime = first;
            double secondtowTime = second;

            // Values more than 259200 seconds apart are taken to straddle a week rollover, so the
            // smaller one moves forward a week (604800 seconds); e.g. 604000 and 100 become 604000
            // and 604900, giving true.
            if (Math.Abs(firsttowTime - secondtowTime) > 259200)
            { //1/4 week;
                if (firsttowTime < secondtowTime)

                    firsttowTime = first + 604800;
                else
                    secondtowTime = second + 604800;


                // If the pair is still too far apart after the shift, it cannot be ordered and an
                // exception is thrown.
                if (Math.Abs(firsttowTime - secondtowTime) > 259200)
                {
                    throw new ArgumentException("Invalid parameters " + first.ToString() + " " + second.ToString());
                }
            }

            return firsttowTime < secondtowTime;
        }

        public static string[] GetComPortList()
        {
            string[] ports = SerialPort.GetPortNames();
            // Sorting compares whole strings, so COM10 comes before COM2.
            Array.Sort(ports);
            return ports;
        }

        
        public static double GetAttribute(string contents, string strAttribute)
        {
            double retdbAttribute = 0;

            if (contents.Contains(strAttribute))
            {
                int startIndex = contents.IndexOf(strAttribute) + strAttribute.Length;
                int lastIndex = contents.IndexOf(" ", startIndex);
                if (lastIndex < 0)
                    lastIndex = contents.Length;
                int count = lastIndex - startIndex;
                retdbAttribute = Convert.ToDouble(contents.Substring(startIndex, count));
            }

            return retdbAttribute;
        }

        public static void GetNonZeroAttribute(string contents, string strAttribute, ref double retdbAttribute)
        {
            // Only a zero value is parsed, so over repeated calls the first nonzero result is
            // kept.
            if (0 == retdbAttribute)
            {
                if (contents.Contains(strAttribute))
                {
                    int startIndex = contents.IndexOf(strAttribute) + strAttribute.Length;
                    int lastIndex = contents.IndexOf(" ", startIndex);
                    if (lastIndex < 0)
                        lastIndex = contents.Length;
                    int count = lastIndex - startIndex;
                    retdbAttribute = Convert.ToDouble(contents.Substring(startIndex, count));
                }
            }

        }
    }
}
