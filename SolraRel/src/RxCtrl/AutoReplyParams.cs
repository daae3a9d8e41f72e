using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Which aiding requests are answered automatically and where the answers come from. Filled
    /// from the aiding INI file and the aiding screens; read by the receive path when the receiver
    /// asks for aiding.
    /// </summary>
    public class AutoReplyParamsClass
    {
        /// <summary>Any automatic reply is on (see AutoReplyMgr.UpdateAutoReplyStatus).</summary>
        public bool AutoReply;
        public bool AutoReplyHWCfg;
        public bool AutoReplyTimeTrans;
        public bool AutoReplyFreqTrans;
        public bool AutoReplyApproxPos;
        public bool AutoPosReq;

        public bool UseTTB_ForTimeAid;
        public bool UseEAP_ForTimeAid;
        public bool UseDOS_ForTimeAid;
        public bool UseTTB_ForFreqAid;
        public bool UseExt_ForFreqAid;
        public bool UseTTB_ForHwCfg;
        public bool FreqAidingIgnoreXO;

        public bool AutoAid_Eph_fromTTB;
        public bool AutoAid_Eph_fromFile;
        public bool AutoAid_ExtEph_fromFile;
        public bool AutoAid_ExtEph_fromFile_Glonass;
        public bool AutoAid_AcqData_fromTTB;
        public bool AutoAid_AcqData_fromFile;
        public bool AutoAid_Alm;
        public bool AutoAid_NavBit;
    }

    /// <summary>
    /// Frequency transfer response settings. FreqOffset and Accuracy are in ppm; Accuracy is sent
    /// as REL_FREQ_ACC (see AutoReplyMgr.EncodeRelFreqAcc).
    /// </summary>
    public class FreqTransferCtrlClass
    {
        public bool Reply;
        public bool Reject;
        public int UseFreqAiding;
        /// <summary>Time tag of the frequency measurement, GPS ms of week.</summary>
        public uint TimeTag;
        /// <summary>Reference clock information byte (CLOCK_REF).</summary>
        public byte RefClkInfo;
        public double Accuracy;
        /// <summary>SCALED_FREQ_OFFSET sent in the response.</summary>
        public int ScaledFreqOffset;
        public double ExtClkSkewppm;
        /// <summary>Nominal frequency in Hz, sent when IncludeNormFreq is set.</summary>
        public long NomFreq;
        public bool IncludeNormFreq;
        public int FreqAidingMethod;
        public int DefaultFreqIndex;
        public bool SpecifiedRefFreq;
        public bool SLCReportFreqGuiIndex;
        public int RefClockRequestGuiIndex;
        public int RefClockOnOffGuiIndex;
        public int ExtRefClockGuiIndex;
        public int ScaledFreqOffsetGuiIndex;
        public double FreqAccUserSpecifiedGui;
        public double FreqOffsetUserSpecifiedGui;
        public double FreqAccFromRxGui;
        public double FreqOffsetFromRxGui;
        public double FreqOffset;
    }

    /// <summary>
    /// Position request (OSP 210 / D channel 1) fields and the aiding sources used with it.
    /// </summary>
    public class PositionRequestCtrlClass
    {
        public byte NumFixes;
        public byte TimeBtwFixes;
        public byte HorrErrMax;
        public byte VertErrMax;
        public byte RespTimeMax;
        public byte TimeAccPriority;
        public byte LocMethod;
        public byte EphSource;
        public byte EphReply;
        public byte AcqAssistSource;
        public byte AcqAssistReply;
        public byte AlmSource;
        public byte AlmReply;
        public byte NavBitSource;
        public byte NavBitReply;
    }

    /// <summary>
    /// Hardware configuration response. Each *Enabled/Direction/Method/RTC field is one bit of the
    /// HW_CONFIG byte (bit 0 precise time, 1 precise time direction, 2 frequency aiding, 3
    /// frequency aiding method, 4 RTC available, 5 RTC source, 6 coarse time, 7 reference clock).
    /// </summary>
    public class HWCfgCtrlClass
    {
        public bool Reply;
        public byte PreciseTimeEnabled;
        public byte PreciseTimeDirection;
        public byte FreqAidEnabled;
        public byte FreqAidMethod;
        public byte RTCAvailabe;
        public byte RTCSource;
        public byte CoarseTimeEnabled;
        public byte RefClkEnabled;
        /// <summary>Nominal frequency in Hz; sent in units of 1/1000 Hz.</summary>
        public long NorminalFreqHz;
        public byte NetworkEnhanceType;
    }

    /// <summary>
    /// Approximate position response. Lat/Lon in degrees, Alt and errors in metres. The position
    /// sent is moved DistanceSkew metres towards HeadingSkew degrees.
    /// </summary>
    public class ApproxPositionCtrlClass
    {
        public bool Reply;
        public bool Reject;
        public double Lat;
        public double Lon;
        public double Alt;
        public double EstHorrErr;
        public double EstVertiErr;
        public double DistanceSkew;
        public double HeadingSkew;
    }

    /// <summary>
    /// Time transfer response. The time comes from GPSTimerEngine, moved by Skew seconds.
    /// </summary>
    public class TimeTransferCtrlClass
    {
        public bool Reply;
        public bool Reject;
        /// <summary>0 coarse, 0xFF precise.</summary>
        public byte TTType;
        /// <summary>Coarse: milliseconds; precise: microseconds.</summary>
        public double Accuracy;
        public double Skew;
        public bool UseGLOTime;
        /// <summary>Seconds between the hardware config reply and the aiding requests that follow it.</summary>
        public int SLSystemTimeDelaySec;
        public GPSTimer GPSTimerEngine;
        public byte UTC_OFFSET;
    }

    /// <summary>
    /// Time aiding configuration sent to the Time Transfer Box.
    /// </summary>
    public class TTBTimeAidingParamsClass
    {
        public bool Enable;
        public byte Type;
        public uint Accuracy;
        public uint Skew;
    }
}
