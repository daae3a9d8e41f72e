using System;
using SolraRel.MessageHandling;

namespace SolraRel.Communication
{
    /// <summary>
    /// What the receiver views show, filled by the message decoders: per-PRN signal data (index =
    /// PRN), per-channel signal data, the position tracks and the sensor readings.
    /// </summary>
    public class DataForGUI
    {
        public const int MAX_PRN = 256;
        // message 2 reports the PRNs of 12 channels ("PRN CH1".."PRN CH12").
        public const int SV_COUNT_MSG_2 = 12;
        // the ephemeris flags of message 30 are dropped when no message 30 came for this long.
        public static readonly TimeSpan MSG30_TIMEOUT = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Signal data per receiver channel (message 4 and NMEA GSV).
        /// </summary>
        public class SignalData
        {
            public byte[] CHAN_Arr_ID;
            public float[] CHAN_Arr_CNO;
            public float[] CHAN_Arr_Elev;
            public float[] CHAN_Arr_Azimuth;
            public ushort[] CHAN_Arr_State;
            // CHAN_MEAS_CNO[channel][i]: the 10 C/N0 measurements of the channel.
            public int[][] CHAN_MEAS_CNO;

            public SignalData(int numChannels)
            {
                CHAN_Arr_ID = new byte[numChannels];
                CHAN_Arr_CNO = new float[numChannels];
                CHAN_Arr_Elev = new float[numChannels];
                CHAN_Arr_Azimuth = new float[numChannels];
                CHAN_Arr_State = new ushort[numChannels];
                CHAN_MEAS_CNO = new int[numChannels][];
                for (int i = 0; i < numChannels; i++)
                {
                    CHAN_MEAS_CNO[i] = new int[SignalHistory.NUM_MEAS];
                }
            }
        }

        /// <summary>
        /// Signal data per entry of message 67,16 (all constellations).
        /// </summary>
        public class SignalDataAll
        {
            public byte[] CHAN_Arr_ID_All;
            public float[] CHAN_Arr_CNO_All;
            public float[] CHAN_Arr_Elev_All;
            public float[] CHAN_Arr_Azimuth_All;
            public uint[] CHAN_Arr_Status_All;
            public ushort[] CHAN_SV_Info;

            public SignalDataAll(int numChannels)
            {
                CHAN_Arr_ID_All = new byte[numChannels];
                CHAN_Arr_CNO_All = new float[numChannels];
                CHAN_Arr_Elev_All = new float[numChannels];
                CHAN_Arr_Azimuth_All = new float[numChannels];
                CHAN_Arr_Status_All = new uint[numChannels];
                CHAN_SV_Info = new ushort[numChannels];
            }
        }

        public byte[] PRN_Arr_ID = new byte[MAX_PRN];
        public float[] PRN_Arr_CNO = new float[MAX_PRN];
        public float[] PRN_Arr_Elev = new float[MAX_PRN];
        public float[] PRN_Arr_Azimuth = new float[MAX_PRN];
        public ushort[] PRN_Arr_State = new ushort[MAX_PRN];
        public uint[] PRN_Arr_Status = new uint[MAX_PRN];
        public ushort[] PRN_Arr_Info = new ushort[MAX_PRN];
        // 1 when the PRN is used in the solution (message 2 / NMEA GSA).
        public byte[] PRN_Arr_PRNforSolution = new byte[MAX_PRN];
        // 1 when the PRN is used in the solution of message 67,1.
        public int[] PRN_Arr_PRNforSolution_Msg67 = new int[MAX_PRN];
        // extended ephemeris state per PRN from message 30.
        public int[] PRN_Arr_UseSGEE = new int[MAX_PRN];
        public int[] PRN_Arr_UseCGEE = new int[MAX_PRN];
        public byte[] PRN_EphStatus = new byte[MAX_PRN];
        public DateTime TimeLastMsg30Rcvd = DateTime.MinValue;

        public SignalData SignalDataForGUI;
        public SignalDataAll SignalDataForGUI_All;

        public PositionInfo Positions = new PositionInfo();
        public PositionInfo Positions_Msg67 = new PositionInfo();
        public PositionInfo TruePositions = new PositionInfo();

        // position mode: bits 0-2 of Mode 1 of message 2.
        public byte _PMODE;
        public byte AGC_Gain_GPS;
        public byte AGC_Gain_GLO;

        // MEMS sensor readings (message 72), raw and in engineering units.
        public ushort sensID;
        public short XValue_Acc, YValue_Acc, ZValue_Acc;
        public float XValue_AccEU, YValue_AccEU, ZValue_AccEU;
        public short XValue_Gyro, YValue_Gyro, ZValue_Gyro;
        public float XValue_GyroEU, YValue_GyroEU, ZValue_GyroEU;
        public short XValue_Mag, YValue_Mag, ZValue_Mag;
        public float XValue_MagEU, YValue_MagEU, ZValue_MagEU;
        public ulong Pressure;
        public short Temperature;
        public short Altitude;
        public short MEMS_State;
        public short HeadingDegrees, PitchDegrees, RollDegrees;
        public ushort HeadingUnc, PitchUnc, RollUnc;
        public ushort CalStatus;

        // pressure sensor calibration registers (BS180): bytes as read, then the coefficients.
        public ushort SensorID;
        public byte numBytesReg;
        public byte dataReg;
        public byte tmp0, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6, tmp7, tmp8, tmp9, tmp10;
        public byte tmp11, tmp12, tmp13, tmp14, tmp15, tmp16, tmp17, tmp18, tmp19, tmp20, tmp21;
        public short ac1, ac2, ac3;
        public ushort ac4, ac5, ac6;
        public short b1, b2, mb, mc, md;

        public DataForGUI()
        {
            Initialize();
        }

        /// <summary>
        /// Empties every table and track; the channel tables are sized from the current channel
        /// counts.
        /// </summary>
        public void Initialize()
        {
            Array.Clear(PRN_Arr_ID, 0, MAX_PRN);
            Array.Clear(PRN_Arr_CNO, 0, MAX_PRN);
            Array.Clear(PRN_Arr_Elev, 0, MAX_PRN);
            Array.Clear(PRN_Arr_Azimuth, 0, MAX_PRN);
            Array.Clear(PRN_Arr_State, 0, MAX_PRN);
            Array.Clear(PRN_Arr_Status, 0, MAX_PRN);
            Array.Clear(PRN_Arr_Info, 0, MAX_PRN);
            Array.Clear(PRN_Arr_PRNforSolution, 0, MAX_PRN);
            Array.Clear(PRN_Arr_PRNforSolution_Msg67, 0, MAX_PRN);
            ClearMsg30EphData();
            SignalDataForGUI = new SignalData(Math.Max(General.clsGlobal.MAX_CHAN_DISPLAY, General.clsGlobal.MAX_CHAN_MSG4));
            SignalDataForGUI_All = new SignalDataAll(Math.Max(General.clsGlobal.MAX_CHAN_DISPLAY_ALL, General.clsGlobal.MAX_CHAN_MSG67));
            Positions.PositionList.Clear();
            Positions_Msg67.PositionList.Clear();
            TruePositions.PositionList.Clear();
            _PMODE = 0;
        }

        public void ClearMsg30EphData()
        {
            Array.Clear(PRN_Arr_UseSGEE, 0, MAX_PRN);
            Array.Clear(PRN_Arr_UseCGEE, 0, MAX_PRN);
            Array.Clear(PRN_EphStatus, 0, MAX_PRN);
        }

        /// <summary>
        /// Drops the message 30 ephemeris flags once message 30 has stopped coming, so the views
        /// do not keep showing a stale state.
        /// </summary>
        public void ResetMsg30EphFlagsIfTimeout()
        {
            if (TimeLastMsg30Rcvd != DateTime.MinValue && DateTime.Now - TimeLastMsg30Rcvd > MSG30_TIMEOUT)
            {
                ClearMsg30EphData();
                TimeLastMsg30Rcvd = DateTime.MinValue;
            }
        }
    }
}
