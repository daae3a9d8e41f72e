/*
 * GPS week and time-of-week, each with its own validity flag.
 */
namespace SolraRel.Analysis
{
    public class tGPSTime
    {
        public double time;
        public int week;
        public bool isWeekValid;
        public bool isTOWValid;
    }
}
