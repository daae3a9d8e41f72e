using System;

namespace Msg
{
    /**
    \brief Defines a type for Interface Select for External Sensor Communication with GPS Chip
    <ul>
    <li>USR_I2C              = 0</li>
    <li>USR_UART3            = 1</li>
    <li>USR_UART4            = 2</li>
    <li>USR_UART5            = 3</li>
    <li>USR_UART6            = 4</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_HOST_PORT : BaseEnumType
   {
        /// <summary>
        /// Holds the host interface as a code from 0 to 4.
        /// </summary>
        public tUSR_HOST_PORT_VALUES Value;
	
	   public tUSR_HOST_PORT ()
		{
			// A new instance selects I2C, code 0.
			Value = tUSR_HOST_PORT_VALUES . USR_I2C;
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
			// An enum cast keeps any integer unchanged, so validate it against GetAllowedValues
			// before calling.
			Value = (tUSR_HOST_PORT_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// UART codes are offset from their numbers: code 1 is UART3 and code 4 is UART6.
			return 4;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_HOST_PORT_VALUES.USR_I2C, (int)tUSR_HOST_PORT_VALUES.USR_UART3, (int)tUSR_HOST_PORT_VALUES.USR_UART4, (int)tUSR_HOST_PORT_VALUES.USR_UART5, (int)tUSR_HOST_PORT_VALUES.USR_UART6, };
		}
   }
}
