using System;

namespace Msg
{
    /**
    \brief Defines a type for the selection of USR_IO_PROTOCOL

    <ul>
    <li>USR_NO = 0   # No protocol</li>
    <li>USR_OSP = 1  # One stop protocol</li>
    <li>USR_UBX = 2  # UBX protocol</li>
    <li>USR_NMEA = 3 # NMEA protocol</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_IO_PROTOCOL : BaseEnumType
   {
        /// <summary>
        /// Holds the selected protocol; the integer form of this value is what ToInt and FromInt
        /// exchange.
        /// </summary>
        public tUSR_IO_PROTOCOL_VALUES Value;
	
	   public tUSR_IO_PROTOCOL ()
		{
			// A new instance starts on USR_OSP, not on USR_NO, which is numerically zero.
			Value = tUSR_IO_PROTOCOL_VALUES . USR_OSP;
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
			// An enum cast does not validate, so an integer outside 0..3 is stored as is; callers
			// should check GetAllowedValues first.
			Value = (tUSR_IO_PROTOCOL_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 3;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_IO_PROTOCOL_VALUES.USR_NO, (int)tUSR_IO_PROTOCOL_VALUES.USR_OSP, (int)tUSR_IO_PROTOCOL_VALUES.USR_UBX, (int)tUSR_IO_PROTOCOL_VALUES.USR_NMEA, };
		}
   }
}
