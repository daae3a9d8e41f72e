/*
 * Fixes each of eight conversion kinds to a number from 0 to 7, so reordering members keeps their
 * values.
 */
using System.Windows.Forms;

namespace SolraRel.GUI
{
    /// <summary>
    /// Denotes conversion type
    /// </summary>
    public enum ConversionType
    {
        GP2ToGPS = 0,
        BinToGPS_GP2 = 1,
        GPSToNMEA = 2,
        GPSToKML = 3,
        NMEAToGPS = 4,
        RINEXToAi3Eph = 5,
        GPStoSensorData = 6,
        ParToSeq = 7
    }
}
