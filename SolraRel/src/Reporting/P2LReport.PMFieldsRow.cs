/*
 * Declares, inside the partial P2LReport class, a private value type holding fifty-two doubles as
 * twenty-six pairs, where each value field has a matching field with a _delta suffix. The fields
 * are grouped under the heading comments, and the Dynamic and Motion groups appear twice, once
 * with an fCtxt suffix and once with iCtxt.
 */
using System.Text;                          //for StringBuilder
using System.Text.RegularExpressions;       //for Regex
using System.Data;                          //for DataTable
using System.Collections;                   //for Hashtable
using System.Windows.Forms;                 //for listBox


namespace SolraRel.Reporting
{
    public partial class P2LReport : Report
    {
        /// <summary>
        /// As a struct it is a value type: a default instance has every field at zero, and
        /// assigning it copies all fields, so changes made to a copy do not reach the original.
        /// </summary>
        private struct msgFCtxt
        {
            //TECH
            public double tech_g;
            public double tech_g_delta;
            public double tech_s;
            public double tech_s_delta;
            public double tech_m;
            public double tech_m_delta;
            //Dynamic
            public double dyn_u_fCtxt;
            public double dyn_u_fCtxt_delta;
            public double dyn_i_fCtxt;
            public double dyn_i_fCtxt_delta;
            public double dyn_s_fCtxt;
            public double dyn_s_fCtxt_delta;
            public double dyn_m_fCtxt;
            public double dyn_m_fCtxt_delta;
            public double dyn_f_fCtxt;
            public double dyn_f_fCtxt_delta;
            //Motion
            public double mot_s_fCtxt;
            public double mot_s_fCtxt_delta;
            public double mot_p_fCtxt;
            public double mot_p_fCtxt_delta;
            public double mot_v_fCtxt;
            public double mot_v_fCtxt_delta;
            /// <summary>
            /// The In and Out pairs sit under the Motion heading and carry the same fCtxt suffix as
            /// the fields above them.
            /// </summary>
            public double In_fCtxt;
            public double In_fCtxt_delta;
            public double Out_fCtxt;
            public double Out_fCtxt_delta;
            //Dynamic
            public double dyn_u_iCtxt;
            public double dyn_u_iCtxt_delta;
            public double dyn_i_iCtxt;
            public double dyn_i_iCtxt_delta;
            public double dyn_s_iCtxt;
            public double dyn_s_iCtxt_delta;
            public double dyn_m_iCtxt;
            public double dyn_m_iCtxt_delta;
            public double dyn_f_iCtxt;
            public double dyn_f_iCtxt_delta;
            //Motion
            public double mot_s_iCtxt;
            public double mot_s_iCtxt_delta;
            public double mot_p_iCtxt;
            public double mot_p_iCtxt_delta;
            public double mot_v_iCtxt;
            public double mot_v_iCtxt_delta;
            public double In_iCtxt;
            public double In_iCtxt_delta;
            public double Out_iCtxt;
            public double Out_iCtxt_delta;
            //Speed
            public double vel;
            /// <summary>
            /// The Speed pairs carry no context suffix, unlike the groups above them.
            /// </summary>
            public double vel_delta;
            public double stepD;
            public double stepD_delta;
            public double stepC;
            public double stepC_delta;

        }
    }
}
