using System;

namespace Msg
{
    /**
    \brief Defines a dataset for the duration of Power Cycle Operation
    <ul>
    <li>USR_TP_1SEC = 0, 		<sec>(Default)</li> 
    <li>USR_TP_2SEC = 1, 		<2 sec></li> 
    <li>USR_TP_3SEC = 2, 		<3 sec></li> 
    <li>USR_TP_4SEC = 3, 		<4 sec></li> 
    <li>USR_TP_5SEC = 4, 		<5 sec></li> 
    <li>USR_TP_6SEC = 5, 		<6 sec></li> 
    <li>USR_TP_7SEC = 6, 		<7 sec></li> 
    <li>USR_TP_8SEC = 7, 		<8 sec></li> 
    <li>USR_TP_9SEC = 8, 		<9 sec></li> 
    <li>USR_TP_10SEC = 9, 		<10 sec></li> 
    <li>USR_TP_20SEC = 10, 		<20 sec></li> 
    <li>USR_TP_30SEC = 11, 		<30 sec></li> 
    <li>USR_TP_40SEC = 12, 		<40 sec></li> 
    <li>USR_TP_50SEC = 13, 		<50 sec></li> 
    <li>USR_TP_100SEC = 14, 		<100 sec></li> 
    <li>USR_TP_200SEC = 15, 		<200 sec></li> 
    <li>USR_TP_300SEC = 16		<300 Sec></li> 
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_POWER_CYCLE_TIME : BaseEnumType
   {
        /// <summary>
        /// Holds the power cycle duration as a code, not as a number of seconds.
        /// </summary>
        public tUSR_POWER_CYCLE_TIME_VALUES Value;
	
	   public tUSR_POWER_CYCLE_TIME ()
		{
			// A new instance starts on code 0, which is one second and the documented default.
			Value = tUSR_POWER_CYCLE_TIME_VALUES . USR_TP_1SEC;
		}
		public override System . Type GetValueType ()
        {
            return (Value.GetType());
        }
		public override int ToInt ()
		{
			return (int)(Value);
		}
		public override void FromInt (int val)
		{
			// The cast does not check the range, so an integer above 16 is stored as is; validate
			// against GetAllowedValues before calling.
			Value = (tUSR_POWER_CYCLE_TIME_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// Seventeen codes, from 0 to 16. Codes and seconds drift apart after code 9. For
			// example, code 9 is 10 s, code 10 is 20 s, code 14 is 100 s and code 16 is 300 s.
			// Convert with a table, never by adding one to the code.
			return 16;
		}
		public override int[] GetAllowedValues ()
		{
			// The order follows the codes from 0 to 16; keep it in step with MaxValue.
			return new int[] {(int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_1SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_2SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_3SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_4SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_5SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_6SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_7SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_8SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_9SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_10SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_20SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_30SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_40SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_50SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_100SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_200SEC, (int)tUSR_POWER_CYCLE_TIME_VALUES.USR_TP_300SEC, };
		}
   }
}
