using System;

namespace Msg
{
    /**
    \brief Defines a type for the Serial stop bits Configuration and capabilities

    <ul>
    <li>USR_STOPBIT1     = 0  # 1 Stop-bit</li>
    <li>USR_STOPBIT1_5   = 1  # 1.5 Stop-bits</li>
    <li>USR_STOPBIT2     = 2  # 2 Stop-bits</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSER_STOPBIT : BaseEnumType
   {
        /// <summary>
        /// Holds the stop-bit choice as a code; code 1 stands for 1.5 stop bits.
        /// </summary>
        public tUSER_STOPBIT_VALUES Value;
	
	   public tUSER_STOPBIT ()
		{
			// A new instance defaults to one stop bit.
			Value = tUSER_STOPBIT_VALUES . USR_STOPBIT1;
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
			// The cast does not reject integers outside 0..2; check GetAllowedValues before
			// assigning.
			Value = (tUSER_STOPBIT_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The codes 0, 1 and 2 map to 1, 1.5 and 2 stop bits, not to the bit counts
			// themselves.
			return 2;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSER_STOPBIT_VALUES.USR_STOPBIT1, (int)tUSER_STOPBIT_VALUES.USR_STOPBIT1_5, (int)tUSER_STOPBIT_VALUES.USR_STOPBIT2, };
		}
   }
}
