/*
 * Holds one reference position and velocity sample; every field starts at -9999 until assigned.
 */
namespace SolraRel.Utilities
{
    public class ReferenceData
    {
        public double RecordTime = -9999d;
        public double DegreeLatitude = -9999d;
        public double DegreeLongitude = -9999d;
        public double MeterAltitude = -9999d;

        public double MeterPerSecondVelocity = -9999d;
    }
}
