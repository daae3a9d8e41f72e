using System;

namespace Msg
{
    /**
    \brief Defines a type for the Selection of the message output rate

    <ul>
    <li>USR_DISABLED     = 0</li>
    <li>USR_RATE_1_HZ    = 1 # 1 Hz</li>
    <li>USR_RATE_2_HZ    = 2 # 2 Hz</li>
    <li>USR_RATE_5_HZ    = 3 # 5 Hz</li>
    <li>USR_RATE_10_HZ   = 4 # 10 Hz</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_MESSAGE_RATE : BaseEnumType
   {
        /// <summary>
        /// Holds the selected output rate; the numbers are codes, not Hertz.
        /// </summary>
        public tUSR_MESSAGE_RATE_VALUES Value;
	
	   public tUSR_MESSAGE_RATE ()
		{
            // A new instance starts disabled, so no output is requested until a rate is set.
            Value = tUSR_MESSAGE_RATE_VALUES.USR_DISABLED;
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
			// The cast accepts any integer, so validate against GetAllowedValues before calling.
			Value = (tUSR_MESSAGE_RATE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The top code is 4, for 10 Hz. For example, code 3 means 5 Hz, not 3 Hz.
			return 4;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_MESSAGE_RATE_VALUES.USR_DISABLED, (int)tUSR_MESSAGE_RATE_VALUES.USR_RATE_1_HZ, (int)tUSR_MESSAGE_RATE_VALUES.USR_RATE_2_HZ, (int)tUSR_MESSAGE_RATE_VALUES.USR_RATE_5_HZ, (int)tUSR_MESSAGE_RATE_VALUES.USR_RATE_10_HZ, };
		}
   }
}
