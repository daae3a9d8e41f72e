/*
 * Holds one navigation fix: ECEF coordinates, latitude, longitude and altitude, GPS week and time
 * of week, the number of satellites used, and clock drift, bias and estimated time as unsigned
 * integers.
 */
namespace SolraRel.Communication
{
    public class NavSolutionClass
    {
        public double ECEFX = 0;
        public double ECEFY = 0;
        public double ECEFZ = 0;
        public double Lat = 0.0;
        public double Lon = 0.0;
        public double Alt = 0.0;
        public int WeekNumber = 0;
        public double TOW = 0;
        public byte SVsUsed = 0;
        public uint ClockDrift = 0;
        public uint ClockBias = 0;
        public uint EstGPSTime = 0;
    }
}
