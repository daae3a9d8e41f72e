using System;

namespace Msg
{
    /**
    \brief Defines a type for Serial Interfaces Parity Bit Configuration and Capabilities

    <ul>
    <li>USR_PARITY_OFF     = 0</li>
    <li>USR_PARITY_ODD     = 2</li>
    <li>USR_PARITY_EVEN    = 3</li>
    <li>USR_PARITY_MARK    = 4</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSER_PARITY : BaseEnumType
   {
        /// <summary>
        /// Holds the parity setting as a code.
        /// </summary>
        public tUSER_PARITY_VALUES Value;
	
	   public tUSER_PARITY ()
		{
			// A new instance starts with parity off.
			Value = tUSER_PARITY_VALUES . USR_PARITY_OFF;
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
			Value = (tUSER_PARITY_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The range 0..4 is wider than the allowed set, so a value inside the range can still
			// be outside the list; check membership in the list rather than the range alone.
			return 4;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSER_PARITY_VALUES.USR_PARITY_OFF, (int)tUSER_PARITY_VALUES.USR_PARITY_ODD, (int)tUSER_PARITY_VALUES.USR_PARITY_EVEN, (int)tUSER_PARITY_VALUES.USR_PARITY_MARK, };
		}
   }
}
