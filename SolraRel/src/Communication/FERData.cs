/*
 * Holds running frame error rate and RSSI statistics: queues of per-measurement values, RSSI
 * accumulators, frame and mismatch counters, per-group counters and start and stop times. Init
 * clears only the three queues, so every counter, accumulator and time keeps its current value.
 */
using System.Collections.Generic;

namespace SolraRel.Communication
{
    public class FERData
    {
        public Queue<double> FER_Q_N_MEAS_STATS = new Queue<double>();
        public Queue<double> RSSI_Q_N_MEAS_STATS = new Queue<double>();
        public Queue<int> NUM_N_FRM_RX_Q = new Queue<int>();

        public double RSSI = 0;
        public double ACCUM_RSSI = 0;

        /// <summary>
        /// Starts at 1.0 rather than 0, unlike ACCUM_RSSI beside it.
        /// </summary>
        public double ACCUM_RSSI_CNT = 1.0;
        public int N_MEAS = 0;

        public uint TOTAL_NUM_FRM_RX = 0;
        public uint TOTAL_NUM_N_FRM_RX = 0;
        public bool IN_SEQ_RESET = false;
        public double NumMeasInd = 0;

        public double MAX_DATA_POINT = 100000;
        public int TOTAL_MISSED_FRM = 0;

        public int TOTAL_MISMATCH_CNT = 0;

        //Total Number of Expected Measurements in a time Group
        //Or Total number of N_Meas in a mesurement cycle
        public int TotalExpectedMeasInGroup = 0;
        public int TotalMeasInGroupCnt = 0;
        public int MAX_FRM_PER_MEAS = 16;
        public int FERPerMeasGroup = 0;
        public double GroupRSSI = 0;
        /// <summary>
        /// Nothing in this class takes this lock, so any code that updates these fields from more
        /// than one thread has to lock it itself.
        /// </summary>
        public object UpdateLock = new object();

        public int LAST_FRM_NUM = 0;
        public int FIRST_FRM_NUM = 0;
        public bool LAST_REPORT = true;

        public long FERStartTime = 0;
        public long FERStopTime = 0;

        public void Init()
        {
            if (FER_Q_N_MEAS_STATS != null)
            {
                FER_Q_N_MEAS_STATS.Clear();
            }

            if (RSSI_Q_N_MEAS_STATS != null)
            {
                RSSI_Q_N_MEAS_STATS.Clear();
            }

            NUM_N_FRM_RX_Q.Clear();
        }
    }
}
