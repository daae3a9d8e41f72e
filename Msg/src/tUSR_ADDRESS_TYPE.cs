/*
 * Holds one I2C address-type enum value behind the BaseEnumType overrides, so that shared code can
 * convert it to and from int and validate it against the fixed bounds 0 to 2 and the three-entry
 * allowed list.
 */
using System;

namespace Msg
{
    /**
    \brief I2C Address Types

    <ul>
    <li>USR_7BIT             = 0</li> 
    <li>USR_10BIT            = 1</li> 
    <li>USR_GENERALCALL      = 2</li> 
    </ul>
*/
   [DataItem("", "")]
    public class tUSR_ADDRESS_TYPE : BaseEnumType
   {
        public tUSR_ADDRESS_TYPE_VALUES Value;
	
	   public tUSR_ADDRESS_TYPE ()
		{
			Value = tUSR_ADDRESS_TYPE_VALUES . USR_7BIT;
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
			// No validation here: FromInt(9) stores 9, and a later ToInt returns 9, so callers
			// must check against GetAllowedValues themselves.
			Value = (tUSR_ADDRESS_TYPE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 2;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_ADDRESS_TYPE_VALUES.USR_7BIT, (int)tUSR_ADDRESS_TYPE_VALUES.USR_10BIT, (int)tUSR_ADDRESS_TYPE_VALUES.USR_GENERALCALL, };
		}
   }
}
