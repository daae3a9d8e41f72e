using System;

namespace GPSUtils
{
    /// <summary>
    /// Earth geometry on the WGS-84 ellipsoid. The local-plane methods take latitude and longitude
    /// in the units of the WiFi messages, where 2^30 is 90 degrees, and height in metres; local
    /// coordinates are metres north, east and up.
    /// </summary>
    public class GPSUtilsClass
    {
        /// <summary>WGS-84 semi-major axis, metres.</summary>
        public const double WGS84_A = 6378137.0;
        /// <summary>WGS-84 first eccentricity squared.</summary>
        public const double WGS84_E2 = 6.69437999014e-3;
        /// <summary>Radians of one WiFi latitude/longitude unit (90 degrees is 2^30).</summary>
        private const double RADIANS_PER_UNIT = (Math.PI / 2.0) / 1073741824.0;

        /// <summary>
        /// Geodetic latitude and longitude (radians) and height (metres) to earth-centred,
        /// earth-fixed X, Y, Z in metres.
        /// </summary>
        public static void ConvertGEO2XYZ(double lat, double lon, double alt, out double x, out double y, out double z)
        {
            double sinLat = Math.Sin(lat);
            double cosLat = Math.Cos(lat);
            double n = WGS84_A / Math.Sqrt(1.0 - WGS84_E2 * sinLat * sinLat);
            x = (n + alt) * cosLat * Math.Cos(lon);
            y = (n + alt) * cosLat * Math.Sin(lon);
            z = (n * (1.0 - WGS84_E2) + alt) * sinLat;
        }

        /// <summary>Straight-line distance between two 3-vectors.</summary>
        public static double getDistance(double[] a, double[] b)
        {
            double dx = a[0] - b[0];
            double dy = a[1] - b[1];
            double dz = a[2] - b[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>Dot product of two 3-vectors.</summary>
        public static double DOTPROD(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        /// <summary>
        /// Local coordinates (north, east, up in metres) of lla relative to refLLA.
        /// </summary>
        public static void LLAToMeter(double[] refLLA, double[] lla, ref double[] xyz)
        {
            double refLat = refLLA[0] * RADIANS_PER_UNIT;
            double m, n;
            radiiOfCurvature(refLat, out m, out n);
            xyz[0] = (lla[0] - refLLA[0]) * RADIANS_PER_UNIT * (m + refLLA[2]);
            xyz[1] = (lla[1] - refLLA[1]) * RADIANS_PER_UNIT * (n + refLLA[2]) * Math.Cos(refLat);
            xyz[2] = lla[2] - refLLA[2];
        }

        /// <summary>
        /// The point at local coordinates xyz (north, east, up in metres) from refLLA; the inverse
        /// of LLAToMeter.
        /// </summary>
        public static void MeterToLLA(double[] refLLA, double[] xyz, ref double[] lla)
        {
            double refLat = refLLA[0] * RADIANS_PER_UNIT;
            double m, n;
            radiiOfCurvature(refLat, out m, out n);
            lla[0] = refLLA[0] + xyz[0] / (m + refLLA[2]) / RADIANS_PER_UNIT;
            lla[1] = refLLA[1] + xyz[1] / ((n + refLLA[2]) * Math.Cos(refLat)) / RADIANS_PER_UNIT;
            lla[2] = refLLA[2] + xyz[2];
        }

        /// <summary>
        /// North, east and up metres from refLLA to lla (LLAToMeter with the points given the
        /// other way round).
        /// </summary>
        public static void DistanceLLAToM(double[] lla, double[] refLLA, ref double[] xyz)
        {
            LLAToMeter(refLLA, lla, ref xyz);
        }

        /// <summary>Meridian (m) and prime vertical (n) radii of curvature at a latitude.</summary>
        private static void radiiOfCurvature(double lat, out double m, out double n)
        {
            double sinLat = Math.Sin(lat);
            double w = Math.Sqrt(1.0 - WGS84_E2 * sinLat * sinLat);
            n = WGS84_A / w;
            m = WGS84_A * (1.0 - WGS84_E2) / (w * w * w);
        }
    }
}
