/*
 * Holds one snapshot of a GNSS receiver's RF status as plain public fields, grouped by the Bp1
 * Lbw/Gal, Bp2 Bei and Bp3 Glo paths, with an array of BP3RfStatBlock entries.
 */
namespace SolraRel.Communication
{
    public class GnssRFStatus
    { 
        /// <summary>
        /// The four string fields start as empty strings and are not null unless reassigned; the
        /// numeric fields default to zero.
        /// </summary>
        public string GnssNavHwVer = string.Empty;
        public string GnssActualConfig = string.Empty;
        public uint RefFCount;
        public string RfIcId = string.Empty;
        public string RfOpMode = string.Empty;
        public byte CoarseRfDcOffsetI;
        public byte FineRfDcOffsetI;
        public byte CoarseRfDcOffsetQ;
        public byte FineRfDcOffsetQ;
        public int PgaGain;
        public uint AdcSampleRate;
        public int AdcMeanIp1mV;
        public int AdcMeanQp1mV;
        public uint AdcAmpIp1mV;
        public uint AdcAmpQp1mV;
        public byte Bp1LbwGainStep;
        public uint Bp1LbwPreAmplI;
        public uint Bp1LbwPreAmplQ;
        public uint Bp1LbwAmplI;
        public uint Bp1LbwAmplQ;
        public uint Bp1GalAmplI;
        public uint Bp1GalAmplQ;
        public byte Bp1LbwNumActNotch;
        public ushort Bp1LbwGrpDelay;
        public byte Bp2BeiGainStep;
        public uint Bp2BeiPreAmplI;
        public uint Bp2BeiPreAmplQ;
        public uint Bp2BeiAmplI;
        public uint Bp2BeiAmplQ;
        public byte Bp2BeiNumActNotch;
        public ushort Bp2BeiGrpDelay;
        public byte Bp3GloGainStep;
        public uint Bp3GloPreAmplI;
        public uint Bp3GloPreAmplQ;
        public byte Bp3GloNumActNotch;
        public ushort Bp3GloGrpDelay;
        /// <summary>
        /// This array has no initializer and stays null until a caller assigns one.
        /// </summary>
        public BP3RfStatBlock[] RfStatBlock;
    }
}
