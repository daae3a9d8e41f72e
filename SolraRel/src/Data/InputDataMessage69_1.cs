/*
 * Parses one comma-separated text line whose first two fields are 69 and 1 into a position result.
 * The raw integers are scaled into seconds, degrees and other units. Optional blocks are read only
 * when their bit is set in the other_sections field, and each block is read from fixed token
 * positions. Fields that were never filled keep the -9999 marker, except the id, flag and status
 * fields, clk_bias, other_sections and nb_sv, which default to zero, and Satellites, which
 * defaults to null.
 */
using System;

namespace SolraRel.Data
{
    /// <summary>
    /// Built only by CreateFromGPSLine. The public fields hold already-scaled values.
    /// </summary>
    public class InputDataMessage69_1
    {
        public int pos_req_id;
        public int pos_result_flag;
        public int pos_error_status;
        public int pos_acc_met;
        /// <summary>
        /// -9999 means the value was not present in the parsed line.
        /// </summary>
        public int pos_type=-9999;
        public int dgps_cor=-9999;
        public int meas_gps_week=-9999;
        public double meas_gps_seconds=-9999;
        public double meas_lat=-9999;
        public double meas_lon = -9999;
        public double height=-9999;
        public double hor_vel=-9999;
        public double heading = -9999;
        public double ver_vel=-9999;
        public double ver_er_el_ang=-9999;
        public double ver_maj_std_er=-9999;
        public double ver_min_std_er=-9999;
        public double ver_vel_std_er=-9999;
        public int time_ref=-9999;
        /// <summary>
        /// As a ushort this field cannot hold -9999, so 0 is also what it shows when the time
        /// section is absent.
        /// </summary>
        public ushort clk_bias;
        public double clk_std_err=-9999;
        public int utc_off=-9999;
        public int other_sections;
        public int nb_sv;
        /// <summary>
        /// Stays null unless bit 16 of other_sections is set.
        /// </summary>
        public SateliteData[] Satellites;

        public class SateliteData
        {
            public int sv_prn;
            public int c_no;
            public int inv_weights;
        }

        public static InputDataMessage69_1 CreateFromGPSLine(string line)
        {
            InputDataMessage69_1 ret = new InputDataMessage69_1();
            string[] tokens = line.Split(',');
            // Fewer than two tokens raises IndexOutOfRangeException, and a non-numeric token
            // raises FormatException, before the ArgumentException check is reached.
            if (int.Parse(tokens[0]) != 69 || int.Parse(tokens[1]) != 1)
                throw new System.ArgumentException("invalid gps line " + line);

            ret.pos_req_id = Convert.ToInt32(tokens[2]);
            ret.pos_result_flag = Convert.ToInt32(tokens[3]);
            ret.pos_error_status = Convert.ToInt32(tokens[4]);

            // With no result, or with an error status, only the id, flag and status are filled and
            // every other field keeps its default.
            if (ret.pos_result_flag == 0 || ret.pos_error_status != 0)
                return ret;

            ret.pos_acc_met = Convert.ToInt32(tokens[5]);
            ret.pos_type = Convert.ToInt32(tokens[6]);
            ret.dgps_cor = Convert.ToInt32(tokens[7]);
            ret.meas_gps_week = Convert.ToInt32(tokens[8]);
            // The raw value is in milliseconds, so 345600500 becomes 345600.5 seconds.
            ret.meas_gps_seconds = Convert.ToDouble(tokens[9]) / 1000.0;
            // 0x000100000000 is 2^32. A raw latitude of 2^30 gives 2^30 * 180 / 2^32 = 45 degrees,
            // and the same raw longitude gives 90 degrees.
            ret.meas_lat = Convert.ToDouble(tokens[10]) * 180 / 0x000100000000;
            ret.meas_lon = Convert.ToDouble(tokens[11]) * 360 / 0x000100000000;
            ret.other_sections = Convert.ToInt32(tokens[12]);

            // Tokens 13 to 15 are skipped. Height is raw * 0.1 - 500, so a raw 5000 gives 0.
            if ((ret.other_sections & 2) != 0) { //ellipsoidal section
                ret.height = Convert.ToDouble(tokens[16]) * 0.1 - 500;
            }

            if ((ret.other_sections & 4) != 0) { //velocity esimate
                // A raw speed of 16 gives 1.0. A raw heading of 16384 gives 16384 * 360 / 65536 =
                // 90 degrees.
                ret.hor_vel = Convert.ToDouble(tokens[18]) * 0.0625;
                ret.heading = Convert.ToDouble(tokens[19])*360/65536;
                ret.ver_vel = Convert.ToDouble(tokens[20]) * 0.5;
                ret.ver_er_el_ang = Convert.ToDouble(tokens[21]) * 0.75;
                ret.ver_maj_std_er = Convert.ToDouble(tokens[22]);
                ret.ver_min_std_er = Convert.ToDouble(tokens[23]);
                ret.ver_vel_std_er = Convert.ToDouble(tokens[24]);
            }

            // Token 27 is skipped. A clk_bias value outside 0 to 65535 makes ToUInt16 throw
            // OverflowException.
            if ((ret.other_sections & 8) != 0) { //Time bias and time measure estimate
                ret.time_ref = Convert.ToInt32(tokens[25]);
                ret.clk_bias = Convert.ToUInt16(tokens[26]);
                ret.clk_std_err = Convert.ToDouble(tokens[28]);
                ret.utc_off = Convert.ToInt32(tokens[29]);
            }

            if((ret.other_sections & 16) != 0) { //sateliite list
                // Token positions are fixed whatever other bits are set. The line must reach index
                // 30 + 3 * nb_sv; for example, nb_sv = 2 reads tokens 31 to 36 as two triples of
                // prn, C/No and weight.
                ret.nb_sv=Convert.ToInt32(tokens[30]);
                ret.Satellites=new SateliteData[ret.nb_sv];
                for(int i=0,j=31;i<ret.nb_sv;i++) {
                    SateliteData s = new SateliteData();
                    s.sv_prn = Convert.ToInt32(tokens[j++]);
                    s.c_no = Convert.ToInt32(tokens[j++]);
                    s.inv_weights = Convert.ToInt32(tokens[j++]);
                    ret.Satellites[i]=s;
                }
            }

            return ret;
        }

    }
}
