namespace SolraRel.Analysis
{
    /// <summary>
    /// One straight segment of a reference route, from P1 to P2, walked between StartTimeStamp and
    /// StopTimeStamp (GPS time of week in seconds).
    /// </summary>
    public class LineVectorClass
    {
        /// <summary>
        /// A route point: latitude and longitude in degrees, altitude in metres.
        /// </summary>
        public class Point
        {
            public double Lat;
            public double Lon;
            public double Alt;
        }

        public Point P1 = new Point();
        public Point P2 = new Point();
        public double StartTimeStamp;
        public double StopTimeStamp;
    }
}
