using System.Runtime.InteropServices;

namespace SolraRel.Communication
{
    /// <summary>
    /// Version 4 of the RF hardware status report (diag packet 0x7E 0x14, version byte 4), read by
    /// Marshal.PtrToStructure from the bytes that follow the version. Pack = 1 keeps the fields at
    /// their byte offsets in the stream, in declaration order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GnssPrxRfHwStatusReportV4
    {
        public byte u_Version; //uint8_t Version

        /// <summary>
        /// With the default Ansi CharSet each char marshals as one byte, matching uint8_t; a
        /// Unicode CharSet would double these arrays and shift every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_GnssNavHwVer; //uint8_t gnssNavHwVer[15]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] u_GnssActualConfig; //uint8_t gnssActualConfig[20]

        public uint q_RefFCount; //uint32_t refFCount

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] u_RfIcId; //uint8_t rfIcId[12]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] u_RfOpMode; //uint8_t rfOpMode[10]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] u_RfDcOffsetI; //uint8_t rfDcOffsetI[2]: coarse, fine

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] u_RfDcOffsetQ; //uint8_t rfDcOffsetQ[2]: coarse, fine

        /// <summary>
        /// Starts at byte 66 (1 + 15 + 20 + 4 + 12 + 10 + 2 + 2); without Pack = 1 padding would
        /// move it to 68.
        /// </summary>
        public int l_PgaGain; //int32_t pgaGain
        public uint q_AdcSampleRate; //uint32_t adcSampleRate
        public int l_AdcMeanIp1mV; //int32_t adcMeanIp1mV
        public int l_AdcMeanQp1mV; //int32_t adcMeanQp1mV
        public uint q_AdcAmpIp1mV; //uint32_t adcAmpIp1mV
        public uint q_AdcAmpQp1mV; //uint32_t adcAmpQp1mV

        public byte u_Bp1LbwGainStep; //uint8_t bp1LbwGainStep
        /// <summary>
        /// Starts at byte 91, directly after the one-byte gain step, so it is unaligned.
        /// </summary>
        public uint q_Bp1LbwPreAmplI; //uint32_t bp1LbwPreAmplI
        public uint q_Bp1LbwPreAmplQ; //uint32_t bp1LbwPreAmplQ
        public uint q_Bp1LbwAmplI; //uint32_t bp1LbwAmplI
        public uint q_Bp1LbwAmplQ; //uint32_t bp1LbwAmplQ
        public uint q_Bp1GalAmplI; //uint32_t bp1GalAmplI
        public uint q_Bp1GalAmplQ; //uint32_t bp1GalAmplQ
        public byte u_Bp1LbwNumActNotch; //uint8_t bp1LbwNumActNotch
        public ushort w_Bp1LbwGrpDelay; //uint16_t bp1LbwGrpDelay

        public byte u_Bp2BeiGainStep; //uint8_t bp2BeiGainStep
        public uint q_Bp2BeiPreAmplI; //uint32_t bp2BeiPreAmplI
        public uint q_Bp2BeiPreAmplQ; //uint32_t bp2BeiPreAmplQ
        public uint q_Bp2BeiAmplI; //uint32_t bp2BeiAmplI
        public uint q_Bp2BeiAmplQ; //uint32_t bp2BeiAmplQ
        public byte u_Bp2BeiNumActNotch; //uint8_t bp2BeiNumActNotch
        public ushort w_Bp2BeiGrpDelay; //uint16_t bp2BeiGrpDelay

        public byte u_Bp3GloGainStep; //uint8_t bp3GloGainStep
        public uint q_Bp3GloPreAmplI; //uint32_t bp3GloPreAmplI
        public uint q_Bp3GloPreAmplQ; //uint32_t bp3GloPreAmplQ
        public byte u_Bp3GloNumActNotch; //uint8_t bp3GloNumActNotch
        public ushort w_Bp3GloGrpDelay; //uint16_t bp3GloGrpDelay

        /// <summary>
        /// Twelve 9-byte blocks take 108 bytes, bringing the whole struct to 258 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public BP3RfStatBlock[] z_RfStatBlock; //Bp3RfStatBlock rfStatBlock[12]: one per BP3 sub-channel
    }

    /// <summary>
    /// Status of one BP3 (GLONASS) sub-channel in the version 4 report.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BP3RfStatBlock
    {
        /// <summary>
        /// Pack = 1 keeps each block at 9 bytes (1 + 4 + 4); default packing would make it 12 and
        /// shift every later array element.
        /// </summary>
        public byte u_Bp3FreqIndex; //uint8_t bp3FreqIndex
        public uint q_Bp3AmplI; //uint32_t bp3AmplI
        public uint q_Bp3AmplQ; //uint32_t bp3AmplQ
    }

    /// <summary>
    /// Status of one BP3 sub-channel in the version 5 report.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Bp3RfStatusType
    {
        /// <summary>
        /// Same 9-byte layout as BP3RfStatBlock; the field order must match the stream.
        /// </summary>
        public byte u_Bp3FreqIndex; //uint8_t bp3FreqIndex
        public uint q_Bp3AmpI; //uint32_t bp3AmpI
        public uint q_Bp3AmpQ; //uint32_t bp3AmpQ
    }
}
