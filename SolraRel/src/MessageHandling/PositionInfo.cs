using System.Collections;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// A track of receiver positions. PositionList holds PositionStruct items, oldest first.
    /// </summary>
    public class PositionInfo
    {
        public ArrayList PositionList = new ArrayList();

        /// <summary>
        /// One decoded position. TOW, latitude/longitude (degrees) and altitude (metres) are
        /// fields so that the decoders can fill them by reference.
        /// </summary>
        public struct PositionStruct
        {
            public double TOW;
            public uint TOWSubmsec;
            public byte TimeAccuracy;
            public ushort ExtWeek;
            public string Date;
            public int RxTime_Year;
            public int RxTime_Hour;
            public int RxTime_Minute;
            public ushort RxTime_second;

            public double Latitude;
            public double Longitude;
            public double Altitude;
            public double Altitude_MSL;
            public double Speed;
            public double Heading;
            public double HDOP;
            public double EHrzPError;
            public double EVertPError;
            public uint TotalDistance;

            public ushort NavType;
            public ushort NavValid;
            public byte FixMode;
            public string NavModeString;
            public MivoMexDriveNavMode DRNavMode;
            public NavTechnology NavTechUsed;
            public byte AdditionalModelInfor;

            public uint SatellitesUsedList;
            public ushort NumSVInFix_MID2;
            public ushort NumSVInFix_MID41;
            public ushort NumSVInFix_MID67;
            // 1 when the fix is a DGPS solution.
            public byte flag_DGPS_Solution;

            public double MaxCNO_TrackedSVs;
            public double MinCNO_TrackedSVs;
            public double AvgCNO_TrackedSVs;
            public double MaxCNO_inFixSVs;
            public double MinCNO_inFixSVs;
            public double AvgCNO_inFixSVs;
        }
    }
}
