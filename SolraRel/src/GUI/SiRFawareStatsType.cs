/*
 * Categories of statistics numbered 1 through 6, with Unknown set to -1.
 */
namespace SolraRel.GUI
{
    public enum SiRFawareStatsType
    {
        SV_Data_Update = 1,
        Ephemeris_Collection = 2,
        Almanac_Collection = 3,
        GPS_Update = 4,
        Recovery_Mode = 5,
        FullPower_SV_Data_Update = 6,
        Unknown = -1
    }
}
