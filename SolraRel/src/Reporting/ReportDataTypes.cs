using System.Collections;

namespace SolraRel.Reporting
{
    /// <summary>
    /// CW report counters per frequency: epochs seen, epochs with invalid SVs and epochs whose
    /// horizontal error was beyond the limit.
    /// </summary>
    public class Invalid_Data
    {
        public int EpochCount;
        public int InvalidSVsCount;
        public int HrErrCount;
    }

    /// <summary>
    /// CW report data of one power level: per-site data and the Invalid_Data per frequency
    /// (with a "Total" entry).
    /// </summary>
    public class PerPowerReport
    {
        public Hashtable PerSiteData = new Hashtable();
        public Hashtable PerFreqData = new Hashtable();
    }

    /// <summary>
    /// One statistic of the SDO result file: its value and, when it has a limit, the target, the
    /// comparison and its result ("N/A" when there is no limit).
    /// </summary>
    public class SDOStatsElememt
    {
        public string Value = string.Empty;
        public string Target = "N/A";
        public string Comparison = "N/A";
        public string ComparisonResult = "N/A";

        public void Init()
        {
            Value = string.Empty;
            Target = "N/A";
            Comparison = "N/A";
            ComparisonResult = "N/A";
        }
    }

    /// <summary>
    /// One fix of an auto SLL (single location) session, with its reference position.
    /// </summary>
    public class sllResultParams
    {
        public string timeString = string.Empty;
        public double measTTFF = -9999;
        public double measLat = -9999;
        public double measLon = -9999;
        public double measAlt = -9999;
        public double measPosError = -9999;
        public double measVerError = -9999;
        public double refLat;
        public double refLon;
        public double refAlt;

        public sllResultParams(double refLat, double refLon, double refAlt)
        {
            this.refLat = refLat;
            this.refLon = refLon;
            this.refAlt = refAlt;
        }
    }
}
