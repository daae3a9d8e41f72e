namespace GPSUtils
{
    /// <summary>
    /// Constants of the satellite position computation.
    /// </summary>
    public class ComputeSVPos
    {
        /// <summary>WGS-84 earth rotation rate, radians per second.</summary>
        public const double NLERTE = 7.2921151467e-5;
        /// <summary>Speed of light, metres per second.</summary>
        public const double NLC = 299792458.0;
    }
}
