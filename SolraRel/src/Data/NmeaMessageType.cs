/*
 * Numbers five NMEA message types from 0 to 4 in declared order.
 */
namespace SolraRel.Data
{
    public enum NmeaMessageType
    {
        GP = 0,
        GL = 1,
        GB = 2,
        GN = 3,
        GA = 4,
    };

}
