/*
 * Keeps one DGPS source mode as an enum field and exposes it through the BaseEnumType overrides.
 * Shared code converts it to and from int and checks it against the bounds 0 to 3 and the four
 * listed values.
 */
using System;

namespace Msg
{
    /**
    \brief DGPS DGPSModes Definitions
    <ul>
    <li>USR_DGPS_MODE_AUTO = 0   //!< Selected DGPS Source</li>
    <li>USR_DGPS_MODE_SBAS = 1</li>
    <li>USR_DGPS_MODE_RTCM = 2</li>
    <li>USR_DGPS_MODE_NONE = 3</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_DGPSModes : BaseEnumType
   {
        public tUSR_DGPSModes_VALUES Value;
	
	   public tUSR_DGPSModes ()
		{
			Value = tUSR_DGPSModes_VALUES . USR_DGPS_MODE_AUTO;
		}
		public override System . Type GetValueType ()
        {
            // This returns the enum type of Value, not tUSER-style wrapper types, so callers can
            // use it for enum reflection such as listing names.
            return (Value.GetType());
        }
		public override int ToInt ()
		{
			return (int)(Value);
		}
		public override void FromInt (int val)
		{
			// Unchecked cast: FromInt(-1) stores -1 rather than failing.
			Value = (tUSR_DGPSModes_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 3;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_DGPSModes_VALUES.USR_DGPS_MODE_AUTO, (int)tUSR_DGPSModes_VALUES.USR_DGPS_MODE_SBAS, (int)tUSR_DGPSModes_VALUES.USR_DGPS_MODE_RTCM, (int)tUSR_DGPSModes_VALUES.USR_DGPS_MODE_NONE, };
		}
   }
}
