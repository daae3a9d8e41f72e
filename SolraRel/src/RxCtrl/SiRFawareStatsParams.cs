namespace SolraRel.MessageHandling
{
    /// <summary>
    /// One MPM statistics message (77,x) as decoded by Receiver.DecodeMPMStats. Each value has a
    /// flag telling whether the message carried it.
    /// </summary>
    public class SiRFawareStatsParams
    {
        /// <summary>GPS time of week, whole seconds.</summary>
        public uint TOW;
        public bool isValid_TOW;
        /// <summary>Update type, see SiRFawareStatsType.</summary>
        public int UpdateType;
        public double TimeSpentInFullPowerSec;
        public bool isValid_TimeSpentInFullPowerSec;
        public double TotalSVMeasureWithBE;
        public bool isValid_TotalSVMeasureWithBE;
        public double TotalSVMeasureWithEE;
        public bool isValid_TotalSVMeasureWithEE;
    }
}
