using SolraRel.Reporting;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Enumeration for comparing l with a range u1 to u2
    /// </summary>
    public enum RangeComparison
    {
        /// <summary>
        /// BeforeRange is 0, InRange 1 and AfterRange 2, so numeric order follows position.
        /// </summary>
        BeforeRange,
        InRange,
        AfterRange
    }
}
