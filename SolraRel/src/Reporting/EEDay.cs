/*
 * Five states come first, then two series of day counts, all numbered implicitly from 0, so
 * inserting or reordering a member shifts every later value.
 */
using SolraRel.Analysis;
using SolraRel.Utilities;

namespace SolraRel.Reporting
{
    public enum EEDay
    {
        No_SV_STATE,
        BE,
        GREATER_ZERO_P5,
        ASSIST_DATA,
        LESS_ZERO_P5,
        /// <summary>
        /// CGEE_n_DAY has value n + 4, so CGEE_1_DAY is 5 and CGEE_7_DAY is 11.
        /// </summary>
        CGEE_1_DAY,
        CGEE_2_DAY,
        CGEE_3_DAY,
        CGEE_4_DAY,
        CGEE_5_DAY,
        CGEE_6_DAY,
        CGEE_7_DAY,
        /// <summary>
        /// SGEE_n_DAY has value n + 11, so SGEE_1_DAY is 12 and SGEE_31_DAY is 42.
        /// </summary>
        SGEE_1_DAY,
        SGEE_2_DAY,
        SGEE_3_DAY,
        SGEE_4_DAY,
        SGEE_5_DAY,
        SGEE_6_DAY,
        SGEE_7_DAY,
        SGEE_8_DAY,
        SGEE_9_DAY,
        SGEE_10_DAY,
        SGEE_11_DAY,
        SGEE_12_DAY,
        SGEE_13_DAY,
        SGEE_14_DAY,
        SGEE_15_DAY,
        SGEE_16_DAY,
        SGEE_17_DAY,
        SGEE_18_DAY,
        SGEE_19_DAY,
        SGEE_20_DAY,
        SGEE_21_DAY,
        SGEE_22_DAY,
        SGEE_23_DAY,
        SGEE_24_DAY,
        SGEE_25_DAY,
        SGEE_26_DAY,
        SGEE_27_DAY,
        SGEE_28_DAY,
        SGEE_29_DAY,
        SGEE_30_DAY,
        SGEE_31_DAY
    }
}
