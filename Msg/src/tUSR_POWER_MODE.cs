/*
 * Holds one power mode as an enum field and exposes it through the BaseEnumType overrides. Shared
 * code reads and writes it as an int and validates it against the bounds 0 to 4 and the five
 * allowed modes.
 */
using System;

namespace Msg
{
    /**
    \brief  Defines a type for Power Modes

    <ul>
    <li>USR_FULL_POWER       = 0  # Full power</li>
    <li>USR_BACKUP           = 1  # Backup</li>
    <li>USR_STANDBY          = 2  # Standby</li>
    <li>USR_HIBERNATE        = 3  # Hibernate</li>
    <li>USR_IDLE             = 4	 # IDLE</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_POWER_MODE : BaseEnumType
   {
        public tUSR_POWER_MODE_VALUES Value;
	
	   public tUSR_POWER_MODE ()
		{
			// New instances default to full power.
			Value = tUSR_POWER_MODE_VALUES . USR_FULL_POWER;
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
			// The cast does not validate: FromInt(8) stores 8 even though MaxValue is 4.
			Value = (tUSR_POWER_MODE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 4;
		}
		public override int[] GetAllowedValues ()
		{
			// A new five-entry array is built on each call, in the member order shown from full
			// power to idle.
			return new int[] {(int)tUSR_POWER_MODE_VALUES.USR_FULL_POWER, (int)tUSR_POWER_MODE_VALUES.USR_BACKUP, (int)tUSR_POWER_MODE_VALUES.USR_STANDBY, (int)tUSR_POWER_MODE_VALUES.USR_HIBERNATE, (int)tUSR_POWER_MODE_VALUES.USR_IDLE, };
		}
   }
}
