/*
 * Implementers expose Stats, give a double for them, and accept another implementer in
 * CollectStats.
 */
namespace SolraRel.Reporting
{
    using SolraRel.Analysis;
    public interface IStatisticated
    {
        Stats Stats
        {
            get;
        }

        double GetValueForStats();

        void CollectStats(IStatisticated field);
    }
}
