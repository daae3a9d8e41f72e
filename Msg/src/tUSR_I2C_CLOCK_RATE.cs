using System;

namespace Msg
{
    /**
    \brief Defines a type for I2C Master Clock Speed for the UART Configuration and capabilities

    <ul>
    <li>USR_100KBPS = 0</li> 
    <li>USR_400KBPS = 1</li> 
    <li>USR_3400KBPS = 2</li> 
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_I2C_CLOCK_RATE : BaseEnumType
   {
        /// <summary>
        /// Holds the I2C master clock choice as a code, not as a rate.
        /// </summary>
        public tUSR_I2C_CLOCK_RATE_VALUES Value;
	
	   public tUSR_I2C_CLOCK_RATE ()
		{
			// A new instance starts at 100 kbps, code 0.
			Value = tUSR_I2C_CLOCK_RATE_VALUES . USR_100KBPS;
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
			// The cast keeps any integer, so validate against GetAllowedValues before calling.
			Value = (tUSR_I2C_CLOCK_RATE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The codes 0, 1 and 2 map to 100, 400 and 3400 kbps, so never send the code as a
			// rate.
			return 2;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_I2C_CLOCK_RATE_VALUES.USR_100KBPS, (int)tUSR_I2C_CLOCK_RATE_VALUES.USR_400KBPS, (int)tUSR_I2C_CLOCK_RATE_VALUES.USR_3400KBPS, };
		}
   }
}
