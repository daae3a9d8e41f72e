using SolraRel.Utilities;


namespace SolraRel.Reporting
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches no member, and UNKNOWN is -1.
    /// </summary>
    public enum eReportType
    {
        RESET = 1,
        E911 = 2,
        GPP3 = 3,
        P2P = 4,
        P2L = 5,
        LTA = 6,
        PMFIELD=7,
        P2P_P2L=8,
        UNKNOWN = -1
    }

    /// <summary>
    /// The test status of the current test run.
    /// </summary>
    public enum eTestStatus
    {
        /// <summary>
        /// PASS starts at 1, so an unset status of 0 is none of these.
        /// </summary>
        PASS = 1,
        FAIL = 2,
        TBD = 3,
        UNKNOWN = -1
    }
}
