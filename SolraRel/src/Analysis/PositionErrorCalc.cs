using System;

namespace SolraRel.Analysis
{
    /// <summary>
    /// Position error of a fix against a reference position. Latitudes and longitudes are in
    /// degrees and altitudes in metres above the WGS-84 ellipsoid. The difference of the two
    /// positions in earth-centred coordinates is turned into east/north/up at the reference: the
    /// horizontal error is the east/north length, the vertical error is the fix altitude minus the
    /// reference altitude (positive above), and the 3D error is the length of the whole vector.
    /// </summary>
    public class PositionErrorCalc
    {
        private const double WGS84_A = 6378137.0;
        private const double WGS84_E2 = 6.69437999014e-3;
        private const double DEG_TO_RAD = Math.PI / 180.0;

        private double _horizontalError;
        private double _verticalError;
        private double _position3DError;

        public double HorizontalError
        {
            get { return _horizontalError; }
        }

        public double VerticalErrorInMeter
        {
            get { return _verticalError; }
        }

        public double Position3DError
        {
            get { return _position3DError; }
        }

        public void GetPositionErrorsInMeter(double lat, double lon, double alt, double refLat, double refLon, double refAlt)
        {
            double east, north, up;
            GetENU(lat, lon, alt, refLat, refLon, refAlt, out east, out north, out up);
            _horizontalError = Math.Sqrt(east * east + north * north);
            _verticalError = alt - refAlt;
            _position3DError = Math.Sqrt(east * east + north * north + up * up);
        }

        /// <summary>
        /// Horizontal distance in metres between two points given in degrees, both on the
        /// ellipsoid surface.
        /// </summary>
        public static double Get2DPositionErrorInMeters(double lat1, double lon1, double lat2, double lon2)
        {
            double east, north, up;
            GetENU(lat1, lon1, 0, lat2, lon2, 0, out east, out north, out up);
            return Math.Sqrt(east * east + north * north);
        }

        /// <summary>
        /// Converts a latitude and a longitude error in degrees to metres of arc on the equator,
        /// where one degree is 111319.49 m.
        /// </summary>
        public void gostErrDegToM(double latErrDeg, double lonErrDeg, ref double latErrM, ref double lonErrM)
        {
            latErrM = latErrDeg * DEG_TO_RAD * WGS84_A;
            lonErrM = lonErrDeg * DEG_TO_RAD * WGS84_A;
        }

        private static void GetENU(double lat, double lon, double alt, double refLat, double refLon, double refAlt,
            out double east, out double north, out double up)
        {
            double x, y, z, rx, ry, rz;
            ToECEF(lat, lon, alt, out x, out y, out z);
            ToECEF(refLat, refLon, refAlt, out rx, out ry, out rz);
            double dx = x - rx;
            double dy = y - ry;
            double dz = z - rz;
            double sinLat = Math.Sin(refLat * DEG_TO_RAD);
            double cosLat = Math.Cos(refLat * DEG_TO_RAD);
            double sinLon = Math.Sin(refLon * DEG_TO_RAD);
            double cosLon = Math.Cos(refLon * DEG_TO_RAD);
            east = -sinLon * dx + cosLon * dy;
            north = -sinLat * cosLon * dx - sinLat * sinLon * dy + cosLat * dz;
            up = cosLat * cosLon * dx + cosLat * sinLon * dy + sinLat * dz;
        }

        private static void ToECEF(double lat, double lon, double alt, out double x, out double y, out double z)
        {
            double sinLat = Math.Sin(lat * DEG_TO_RAD);
            double cosLat = Math.Cos(lat * DEG_TO_RAD);
            double n = WGS84_A / Math.Sqrt(1.0 - WGS84_E2 * sinLat * sinLat);
            x = (n + alt) * cosLat * Math.Cos(lon * DEG_TO_RAD);
            y = (n + alt) * cosLat * Math.Sin(lon * DEG_TO_RAD);
            z = (n * (1.0 - WGS84_E2) + alt) * sinLat;
        }
    }
}
