/*
 * Holds the external-sensor selection as an enum field and exposes it through the BaseEnumType
 * overrides. Shared code reads and writes it as an int and checks it against the bounds 0 to 5 and
 * the six allowed entries.
 */
using System;

namespace Msg
{
    /**
    \brief Defines a type for External Sensor Select

    <ul>
    <li>USR_I2CEEPROM_NONE              = 0    </li>
    <li>USR_I2CEEPROM_ACCELERATION      = 1</li>
    <li>USR_I2CEEPROM_TEMPERATURE       = 2</li>
    <li>USR_I2CEEPROM_PRESSURE          = 3</li>
    <li>USR_I2CEEPROM_ALTITUDE          = 4</li>
    <li>USR_I2CEEPROM_OBSERVATION       = 5    
    </ul>
    */
    [DataItem("", "")]
    public class tUSR_I2CEEPROM_SELECT : BaseEnumType
   {
        public tUSR_I2CEEPROM_SELECT_VALUES Value;
	
	   public tUSR_I2CEEPROM_SELECT ()
		{
			// A new instance starts with no sensor selected.
			Value = tUSR_I2CEEPROM_SELECT_VALUES . USR_I2CEEPROM_NONE;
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
			// Any int is accepted by the cast: FromInt(12) stores 12 and ToInt returns 12.
			Value = (tUSR_I2CEEPROM_SELECT_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 5;
		}
		public override int[] GetAllowedValues ()
		{
			// A fresh six-entry array is built on each call. Its values are ints, so callers can
			// compare them with ToInt without knowing the enum type.
			return new int[] {(int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_NONE, (int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_ACCELERATION, (int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_TEMPERATURE, (int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_PRESSURE, (int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_ALTITUDE, (int)tUSR_I2CEEPROM_SELECT_VALUES.USR_I2CEEPROM_OBSERVATION, };
		}
   }
}
