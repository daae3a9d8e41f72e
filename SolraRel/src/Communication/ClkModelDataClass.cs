/*
 * Holds clock model temperature and polynomial data as strings, each with a flag marking new data
 * and a flag marking that data was received.
 */
namespace SolraRel.Communication
{
    public class ClkModelDataClass
    {
        public bool IsNewClkTempData = false;
        public bool IsNewClkPolyData = false;

        public bool RxClkTempData = false;
        public bool RxClkPolyData = false;

        public string ClkTempData = "";
        public string ClkPolyData = "";

    }
}
