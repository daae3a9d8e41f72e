/*
 * Holds navigation configuration settings. Each is a byte mode or timeout value, except
 * AltitudeSourceInput, which is a signed 16-bit value, and all start at zero.
 */
namespace SolraRel.Communication
{
    public class NavigationParametersClass
    {
        public byte PositionCalcMode = 0;
        public byte ABPMode = 0;
        public byte AltitudeHoldMode = 0;
        public byte AltitudeHoldSource = 0;
        public short AltitudeSourceInput = 0;
        public byte DegradedMode = 0;
        public byte DegradedTimout = 0;
        public byte DRTimeout = 0;
        public byte TrackSmoothMode = 0;
        public byte FiveHzNavMode = 0;
        public byte TenHzNavMode = 0;
        public byte TwentyHzNavMode = 0;
        public byte SBASRangingMode = 0;
        public byte FastTimeSyncMode = 0;
    }
}
