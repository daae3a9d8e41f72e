using System;

namespace Msg
{
    /**
    \brief Defines a type for the Speed of clock sent by Host to GPS

    <ul>
    <li>USR_SENS_I2C_SPEED_LOW= 0</li>
    <li>USR_SENS_I2C_SPEED_MED= 1</li>
    <li>USR_SENS_I2C_SPEED_HIGH= 2</li>
    <li>USR_SENS_I2C_SPEED_OSP_APPEND_ADDRESS= 3</li>
    <li>USR_SENS_I2C_SPEED_OSP_NO_APPEND_ADDRESS= 4</li>
    <li>USR_SENS_I2C_SPEED_NMEA= 5</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_I2C_SENS_SPEED : BaseEnumType
   {
        /// <summary>
        /// Holds a code from 0 to 5. Codes 0 to 2 name clock speeds, while codes 3 to 5 name
        /// protocol options.
        /// </summary>
        public tUSR_I2C_SENS_SPEED_VALUES Value;
	
	   public tUSR_I2C_SENS_SPEED ()
		{
			// A new instance starts on the low speed, code 0.
			Value = tUSR_I2C_SENS_SPEED_VALUES . USR_SENS_I2C_SPEED_LOW;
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
			// An enum cast does not validate, so an integer outside 0..5 is kept as is; callers
			// should check it against the allowed list first.
			Value = (tUSR_I2C_SENS_SPEED_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The top code is 5, the NMEA entry.
			return 5;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_LOW, (int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_MED, (int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_HIGH, (int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_OSP_APPEND_ADDRESS, (int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_OSP_NO_APPEND_ADDRESS, (int)tUSR_I2C_SENS_SPEED_VALUES.USR_SENS_I2C_SPEED_NMEA, };
		}
   }
}
