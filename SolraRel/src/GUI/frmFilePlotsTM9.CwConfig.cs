/*
 * Defines, inside the plotting form, a closed set of capture configurations and a list of
 * frequency plans. Each configuration is a fixed instance that pairs a display label, a command
 * byte, an expected buffer count and a partial IQ file name. The private constructor keeps the set
 * to the eleven static fields. IsNormalMode sorts them by command byte range, and ToString
 * supplies the label for display.
 */
using System;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM9 : Form
    {
        private class CW_CONFIG
        {
            public readonly String Name;
            /// <summary>
            /// Command byte; the listed instances use 0x90 through 0x9A, with each value appearing
            /// once.
            /// </summary>
            public readonly Byte CW_Config;
            /// <summary>
            /// Held as a Byte, so at most 255; the three 16KB entries set it to 100.
            /// </summary>
            public readonly Byte BuffersExpected;
            public readonly String IQfilename_partial;

            //Constellation AutoDetect CWConfigs
            public static readonly CW_CONFIG GPS_Auto_Detect_Mode_On = new CW_CONFIG("0x90: GPS Auto Detect Mode On", 0x90, 1, "gps_8f0_1buff_AutoDetectMode");
            public static readonly CW_CONFIG GPS_Auto_Detect_Mode_Off = new CW_CONFIG("0x91: GPS Auto Detect Mode Off", 0x91, 0, "");
            public static readonly CW_CONFIG GPS_2fo_IQ_Buffer_1 = new CW_CONFIG("0x92:1 GPS 2fo IQ Buffer", 0x92, 1, "gps_2f0_1buff");
            public static readonly CW_CONFIG GPS_2fo_IQ_Buffer_10 = new CW_CONFIG("0x93:10 GPS 2fo IQ Buffer", 0x93, 10, "gps_2f0_10buff");
            public static readonly CW_CONFIG GPS_2fo_IQ_Buffer_16Kb = new CW_CONFIG("0x94:16KB GPS 2fo IQ Buffer", 0x94, 100, "gps_2f0_16kbbuff");
            public static readonly CW_CONFIG GPS_8fo_IQ_Buffer_1 = new CW_CONFIG("0x95:1 GPS/GAL 8fo IQ Buffer", 0x95, 1, "gps_8f0_1buff");
            public static readonly CW_CONFIG GPS_8fo_IQ_Buffer_10 = new CW_CONFIG("0x96:10 GPS/GAL 8fo IQ Buffer", 0x96, 10, "gps_8f0_10buff");
            public static readonly CW_CONFIG GPS_8fo_IQ_Buffer_16Kb = new CW_CONFIG("0x97:16KB GPS/GAL 8fo IQ Buffer", 0x97, 100, "gps_8f0_16kbbuff");
            public static readonly CW_CONFIG GLONASS_BDS_8fo_IQ_Buffer_1 = new CW_CONFIG("0x98:1 GLONASS & BDS 8fo IQ Buffer", 0x98, 1, "glonass_bds_8f0_1buff");
            public static readonly CW_CONFIG GLONASS_BDS_8fo_IQ_Buffer_10 = new CW_CONFIG("0x99:10 GLONASS & BDS 8fo IQ Buffer", 0x99, 10, "glonass_bds_8f0_10buff");
            public static readonly CW_CONFIG GLONASS_BDS_8fo_IQ_Buffer_16Kb = new CW_CONFIG("0x9A:16KB GLONASS & BDS 8fo IQ Buffer", 0x9A, 100, "glonass_bds_8f0_16kbbuff");

            /// <summary>
            /// True for the nine buffer configurations 0x92 to 0x9A inclusive; the two auto-detect
            /// entries, 0x90 and 0x91, give false. A null argument throws NullReferenceException.
            /// </summary>
            public static bool IsNormalMode(CW_CONFIG config)
            {
                return (0x92 <= config.CW_Config && config.CW_Config <= 0x9A);
            }

            /// <summary>
            /// Private, so the static fields above are the only instances, and since Equals is not
            /// overridden, they compare by reference.
            /// </summary>
            private CW_CONFIG(string name, Byte cw_config, Byte buffersExpected, string fileName)
            {
                Name = name;
                CW_Config = cw_config;
                BuffersExpected = buffersExpected;
                IQfilename_partial = fileName;
            }

            /// <summary>
            /// Anything that formats an instance as text, such as a list control, shows the label
            /// with its hex prefix.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }// CW_CONFIG
		
        /// <summary>
        /// Members after GPS take the next values in turn: GLO5t is 1, GLO5xp 2, BDS 3, NoShift 4.
        /// </summary>
        enum FreqPlans
        {
            GPS = 0, GLO5t, GLO5xp, BDS, NoShift
        }		
    }
}
