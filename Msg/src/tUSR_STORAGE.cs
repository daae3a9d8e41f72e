using System;

namespace Msg
{
    /**
    	\brief Defines a type for Data Write selection

        <ul>
        <li>USR_HOST             = 0		# Host |</li>
        <li>USR_INTERNAL_FLASH   = 1		#  Internal flash |</li>
        <li>USR_INTERNAL_SRAM    = 2		#  Internal RAM |</li>
        <li>USR_EXTERNAL_FLASH   = 3		#  External flash |</li>
        <li>USR_SD               = 4		#  SD/MMC	</li>
        </ul>
    */
   [DataItem("", "")]
    public class tUSR_STORAGE : BaseEnumType
   {
        /// <summary>
        /// Holds where data is written, as a code from 0 to 4.
        /// </summary>
        public tUSR_STORAGE_VALUES Value;
	
	   public tUSR_STORAGE ()
		{
			// A new instance writes to the host, code 0.
			Value = tUSR_STORAGE_VALUES . USR_HOST;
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
			// An enum cast keeps any integer, so a value outside 0..4 passes through unchanged;
			// validate before calling.
			Value = (tUSR_STORAGE_VALUES)val;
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
			// Five targets in code order: host, internal flash, internal RAM, external flash and
			// SD card.
			return new int[] {(int)tUSR_STORAGE_VALUES.USR_HOST, (int)tUSR_STORAGE_VALUES.USR_INTERNAL_FLASH, (int)tUSR_STORAGE_VALUES.USR_INTERNAL_SRAM, (int)tUSR_STORAGE_VALUES.USR_EXTERNAL_FLASH, (int)tUSR_STORAGE_VALUES.USR_SD, };
		}
   }
}
