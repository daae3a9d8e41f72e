/*
 * Navigation modes with fixed numbers 1 to 4; 0 is Invalid, so a zeroed value reads as invalid.
 */
namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Denotes MivoMexDrive NavMode type
    /// </summary>
    public enum MivoMexDriveNavMode
    {
        Invalid                  = 0,
        SpeedDRAndGNSS           = 1,
        OnlyGNSS                 = 2,
        CombineSensorGNSS        = 3,
        SensorDROnly             = 4
    }

}
