using System.Runtime.InteropServices;

namespace SolraRel.Communication
{
    /// <summary>
    /// Pack = 1 lays the fields out with no padding, so each offset matches the received byte
    /// stream. Keep the field order exactly as declared, because moving one field shifts every
    /// field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GnssPrxRfHwStatusReportV5
    {
        public byte u_Version; //uint8_t Version

        /// <summary>
        /// Arrays of char marshal as one byte per element under the default ANSI character set,
        /// which matches uint8_t. Setting CharSet to Unicode would double these arrays and move all
        /// later offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_GnssNavHwVer; //uint8_t gnssNavHwVer[15]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] u_GnssRfBPConfig; //uint8_t gnssRfBPConfig[20]

        /// <summary>
        /// Offset example: 1 byte of version plus 15 plus 20 bytes puts q_RefFCount at byte 36.
        /// </summary>
        public uint q_RefFCount; //uint32_t refFCount

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] u_RfIcId; //uint8_t rfIcId[12]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] u_Rx1RfMode; //uint8_t rx1RfMode[10]

        /// <summary>
        /// Offset example: 36 + 4 + 12 + 10 puts l_Rx1PgaGain at byte 62.
        /// </summary>
        public int l_Rx1PgaGain; //int32_t rx1PgaGain

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] u_Rx2RfMode; //uint8_t rx2RfMode[10]

        public int l_Rx2PgaGain; //int32_t rx2PgaGain
        public uint q_AdRx1SampleRateHz; //uint32_t adRx1SampleRateHz
        public int l_AdRx1MeanIp1mV; //int32_t adRx1MeanIp1mV
        public int l_AdRx1MeanQp1mV; //int32_t adRx1MeanQp1mV
        /// <summary>
        /// The field is declared uint despite its l_ prefix, which matches uint32_t. Keeping the
        /// type matters more than the prefix.
        /// </summary>
        public uint l_AdRx1AmpIp1mV; //uint32_t adRx1AmpIp1mV
        public uint l_AdRx1AmpQp1mV; //uint32_t adRx1AmpQp1mV
        public uint q_AdRx1BlankPercentage; //uint32_t adRx1blankPercentage
        public uint q_AdRx2SampleRateHz; //uint32_t adRx2SampleRateHz
        public int l_AdRx2MeanIp1mV; //int32_t adRx2MeanIp1mV
        public int l_AdRx2MeanQp1mV; //int32_t adRx2MeanQp1mV
        public uint l_AdRx2AmpIp1mV; //uint32_t adRx2AmpIp1mV
        public uint l_AdRx2AmpQp1mV; //uint32_t adRx2AmpQp1mV
        public uint q_AdRx2BlankPercentage; //uint32_t adRx2blankPercentage

        /// <summary>
        /// Offset example: l_Rx2PgaGain ends at byte 80, and twelve 4-byte fields follow, so
        /// q_NumMeasurements starts at byte 128.
        /// </summary>
        public uint q_NumMeasurements; //uint32_t numMeasurements

        //BPF Values
        public byte u_Bp1GainStep; //uint8_t bp1GainStep
        /// <summary>
        /// This field starts at byte 133, right after the one-byte gain step. Without Pack = 1 it
        /// would be aligned to 136.
        /// </summary>
        public uint q_Bp1PreAmpI; //uint32_t bp1PreAmpI
        public uint q_Bp1PreAmpQ; //uint32_t bp1PreAmpQ

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp1SubCh2Mode; //uint8_t bp1SubCh2Mode[15]
        public uint q_Bp1SubCh2AmpI; //uint32_t bp1SubCh2AmpI
        public uint q_Bp1SubCh2AmpQ; //uint32_t bp1SubCh2AmpQ
        public int l_Bp1SubCh2PwrDb; //int32_t bp1SubCh2PwrDb

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp1SubCh3Mode; //uint8_t bp1SubCh3Mode[15]
        public uint q_Bp1SubCh3AmpI; //uint32_t bp1SubCh3AmpI
        public uint q_Bp1SubCh3AmpQ; //uint32_t bp1SubCh3AmpQ
        public int l_Bp1SubCh3PwrDb; //int32_t bp1SubCh3PwrDb

        public uint q_Bp1Cx20AmpI; //uint32_t bp1Cx20AmpI
        public uint q_Bp1Cx20AmpQ; //uint32_t bp1Cx20AmpQ

        public byte u_Bp2GainStep; //uint8_t bp2GainStep
        public uint q_Bp2PreAmpI; //uint32_t bp2PreAmpI
        public uint q_Bp2PreAmpQ; //uint32_t bp2PreAmpQ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp2SubCh2Mode; //uint8_t bp2SubCh2Mode[15]
        public uint q_Bp2SubCh2AmpI; //uint32_t bp2SubCh2AmpI
        public uint q_Bp2SubCh2AmpQ; //uint32_t bp2SubCh2AmpQ
        public int l_Bp2SubCh2PwrDb; //int32_t bp2SubCh2PwrDb

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp2SubCh3Mode; //uint8_t bp2SubCh3Mode[15]
        public uint q_Bp2SubCh3AmpI; //uint32_t bp2SubCh3AmpI
        public uint q_Bp2SubCh3AmpQ; //uint32_t  bp2SubCh3AmpQ
        public int l_Bp2SubCh3PwrDb; //int32_t bp2SubCh3PwrDb

        public uint q_Bp2Cx20AmpI; //uint32_t bp2Cx20AmpI
        public uint q_Bp2Cx20AmpQ; //uint32_t bp2Cx20AmpQ

        public byte u_Bp2pGainStep; //uint8_t bp2pGainStep
        public uint q_Bp2pPreAmpI; //uint32_t bp2pPreAmpI
        public uint q_Bp2pPreAmpQ; //uint32_t bp2pPreAmpQ

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp2pSubCh2Mode; //uint8_t bp2pSubCh2Mode[15]
        public uint q_Bp2pSubCh2AmpI; //uint32_t bp2pSubCh2AmpI
        public uint q_Bp2pSubCh2AmpQ; //uint32_t bp2pSubCh2AmpQ
        public int l_Bp2pSubCh2PwrDb; //int32_t bp2pSubCh2PwrDb

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp2pSubCh3Mode; //uint8_t bp2pSubCh3Mode[15]
        public uint q_Bp2pSubCh3AmpI; //uint32_t bp2pSubCh3AmpI
        public uint q_Bp2pSubCh3AmpQ; //uint32_t bp2pSubCh3AmpQ
        public int l_Bp2pSubCh3PwrDb; //int32_t bp2pSubCh3PwrDb

        public byte u_Bp3GainStep; //uint8_t bp3GainStep
        public uint q_Bp3PreAmpI; //uint32_t bp3PreAmpI
        public uint q_Bp3PreAmpQ; //uint32_t bp3PreAmpQ
        public uint q_Bp3Cx20AmpI; //uint32_t bp3Cx20AmpI
        public uint q_Bp3Cx20AmpQ; //uint32_t bp3Cx20AmpQ

        public byte u_Bp3L2GainStep; //uint8_t bp3l2GainStep
        public uint q_Bp3L2PreAmpI; //uint32_t bp3L2PreAmpI
        public uint q_Bp3L2PreAmpQ; //uint32_t bp3L2PreAmpQ
        public uint q_Bp3Cx20L2AmpI; //uint32_t bp3Cx20l2AmpI
        public uint q_Bp3Cx20L2AmpQ; //uint32_t bp3Cx20l2AmpQ

        /// <summary>
        /// Twelve Bp3RfStatusType records are stored inline. Any size change in that type moves
        /// u_Bp4Mode and every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Bp3RfStatusType[] z_Bp3Info; //Bp3RfTypeStruct bp3Info[12]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] u_Bp4Mode; //uint8_t bp4Mode[15]
        public uint q_Bp4AmpI; //uint32_t bp4AmpI
        public uint q_Bp4AmpQ; //uint32_t bp4AmpQ
        public int l_Bp4PwrDb; //int32_t bp4PwrDb
    }
}
