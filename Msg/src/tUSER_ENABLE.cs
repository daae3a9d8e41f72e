/*
 * Wraps one enable/disable enum value as a BaseEnumType, so generic code can read and set it as an
 * int and check it against the bounds 0 to 1 and the list of allowed values.
 */
using System;

namespace Msg
{
    /**
    \brief Defines a type for enabling the feature or not
    <ul>
    <li>USR_ENABLE = 1</li>
    <li>USR_DISABLE = 0</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSER_ENABLE : BaseEnumType
   {
        public tUSER_ENABLE_VALUES Value;
	
	   public tUSER_ENABLE ()
		{
			// A new instance starts enabled, not disabled.
			Value = tUSER_ENABLE_VALUES . USR_ENABLE;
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
			// The cast does no range check: FromInt(5) stores 5, and ToInt then returns 5 even
			// though it is outside the allowed set.
			Value = (tUSER_ENABLE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 1;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSER_ENABLE_VALUES.USR_DISABLE, (int)tUSER_ENABLE_VALUES.USR_ENABLE, };
		}
   }
}
