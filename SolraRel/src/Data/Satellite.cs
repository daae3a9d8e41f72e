
/*
 * Two enums sort satellites: SatelliteFamily by family only, and SatelliteType with fixed numbers
 * that splits BDS into three kinds.
 */
namespace SolraRel.Data
{
    public enum SatelliteFamily
    {
        GPS,
        SBAS,
        Glonass,
        QZSS,
        BDS,
        Galileo,
        Unknown
    }

    public enum SatelliteType
    {
        GPS = 0,
        SBAS = 1,
        Glonass = 2,
        QZSS = 3,
        BDS_GEO = 4,
        BDS_IGSO = 5,
        BDS_MEO = 6,
        Galileo = 7,
        Unknown = 8,
        NONE = 9
    }
}
