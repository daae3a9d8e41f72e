using SolraRel.MessageHandling;

namespace SolraRel.Communication
{
    /// <summary>Field values of SSB input messages.</summary>
    public class SSB_Format
    {
        /// <summary>
        /// The reset configuration bit map of the Receiver Init message (128) for a reset type
        /// (HOT, WARM, COLD, FACTORY ...), with bit 0x10 for navigation library data, 0x20 for
        /// debug data and 0x80 for clearing the XO learned values. -1 for an unknown reset type.
        /// </summary>
        public int GetResetBitMap(string resetType, bool enableNavLibData, bool enableDebugData, bool clearXO)
        {
            int map = ResetMgr.ResetConfig(resetType);
            if (map < 0)
                return map;
            if (enableNavLibData)
                map |= 0x10;
            if (enableDebugData)
                map |= 0x20;
            if (clearXO)
                map |= 0x80;
            return map;
        }
    }
}
