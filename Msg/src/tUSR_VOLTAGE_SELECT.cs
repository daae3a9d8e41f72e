using System;

namespace Msg
{
    /**
    \brief Defines a type for Voltage select for UART5
    <ul>
    <li> USR_VOLTAGE_1_2V_SELECT= 0</li>
    <li> USR_VOLTAGE_1_5V_SELECT= 1</li>
    <li> USR_VOLTAGE_1_8V_SELECT= 2</li>
    <li> USR_VOLTAGE_2_5V_SELECT= 3</li>
    <li> USR_VOLTAGE_2_8V_SELECT= 4</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_VOLTAGE_SELECT : BaseEnumType
   {
        /// <summary>
        /// Holds the voltage selection as a code, not as a voltage.
        /// </summary>
        public tUSR_VOLTAGE_SELECT_VALUES Value;
	
	   public tUSR_VOLTAGE_SELECT ()
		{
			// A new instance starts at 1.2 V, code 0.
			Value = tUSR_VOLTAGE_SELECT_VALUES . USR_VOLTAGE_1_2V_SELECT;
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
			// The cast does not validate, so integers outside 0..4 are stored as is; check
			// GetAllowedValues before calling.
			Value = (tUSR_VOLTAGE_SELECT_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// Five codes map to 1.2, 1.5, 1.8, 2.5 and 2.8 V. For example, code 2 means 1.8 V, so
			// never use the code as a voltage.
			return 4;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_VOLTAGE_SELECT_VALUES.USR_VOLTAGE_1_2V_SELECT, (int)tUSR_VOLTAGE_SELECT_VALUES.USR_VOLTAGE_1_5V_SELECT, (int)tUSR_VOLTAGE_SELECT_VALUES.USR_VOLTAGE_1_8V_SELECT, (int)tUSR_VOLTAGE_SELECT_VALUES.USR_VOLTAGE_2_5V_SELECT, (int)tUSR_VOLTAGE_SELECT_VALUES.USR_VOLTAGE_2_8V_SELECT, };
		}
   }
}
