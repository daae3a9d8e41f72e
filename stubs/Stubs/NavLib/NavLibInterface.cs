// Stand-in for the receiver maker's navigation library (NavLib) and its .NET interface, which
// compute a position fix from a receiver's measurement response and the ephemeris it was aided
// with. The library can't be had here. Only the members CommunicationManager.ProtocolAndBaud
// (GetPositionFromMeasureCSV, which no job of the program calls) names are declared, so that file
// compiles. Without the library no fix can be computed: GetPositionFromCSV reports "no fix"
// (false) and Ai3ResultValues stays zero.
namespace SolraRel.Communication
{
    public class NavLibInterface
    {
        /// <summary>A fix in the aiding interface's units: degrees x 2^31/90 and /180, height 0.1 m + 500 m.</summary>
        public class Ai3Result
        {
            public uint lat;
            public uint lon;
            public uint height;
        }

        /// <summary>The measurement response (CSV) the fix is computed from.</summary>
        public string MeasRespMsg = string.Empty;
        /// <summary>The ephemeris and clock aiding message (hex) the receiver was given.</summary>
        public string EphClkMsg = string.Empty;
        public Ai3Result Ai3ResultValues = new Ai3Result();

        /// <summary>Time and frequency uncertainty of the solution.</summary>
        public void SetUncertValues(int timeUncertainty, int freqUncertainty)
        {
        }

        /// <summary>Approximate position (degrees, meters) and its horizontal error the solution starts from.</summary>
        public void SetAPRValues(double lat, double lon, int alt, int horErr)
        {
        }

        /// <summary>Computes the fix into Ai3ResultValues; false when no fix could be computed.</summary>
        public bool GetPositionFromCSV(string measurementCsv)
        {
            return false;
        }
    }
}
