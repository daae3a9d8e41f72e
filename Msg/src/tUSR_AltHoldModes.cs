/*
 * Stores one altitude-hold mode as an enum field and exposes it through the BaseEnumType
 * overrides. Generic code reads and writes it as an int, and checks it against the bounds 0 to 3
 * and the four allowed values.
 */
using System;

namespace Msg
{
    /**
    * \brief Alt Hold Modes
    * <ul>
    * <li>USR_ALT_MODE_AUTO = 0</li>
    * <li>USR_ALT_MODE_ALWAYS_ON = 1</li>
    * <li>USR_ALT_MODE_ALWAYS_OFF = 2 </li>
    * <li>USR_ALT_MODE_AUTO_WITHOUT_CLOCK = 3</li>
    * </ul>
    */
   [DataItem("", "")]
    public class tUSR_AltHoldModes : BaseEnumType
   {
        public tUSR_AltHoldModes_VALUES Value;
	
	   public tUSR_AltHoldModes ()
		{
			Value = tUSR_AltHoldModes_VALUES . USR_ALT_MODE_AUTO;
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
			// The cast accepts any int without checking, so a value outside the allowed set is
			// kept as it is.
			Value = (tUSR_AltHoldModes_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// The bounds and the allowed list are constants separate from the enum, so adding a
			// mode means updating MaxValue and GetAllowedValues as well.
			return 3;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_AltHoldModes_VALUES.USR_ALT_MODE_AUTO, (int)tUSR_AltHoldModes_VALUES.USR_ALT_MODE_ALWAYS_ON, (int)tUSR_AltHoldModes_VALUES.USR_ALT_MODE_ALWAYS_OFF, (int)tUSR_AltHoldModes_VALUES.USR_ALT_MODE_AUTO_WITHOUT_CLOCK, };
		}
   }
}
