/*
 * Stores one data-log record type as an enum field and exposes it through the BaseEnumType
 * overrides. Generic code uses ToInt and FromInt to move it as an int, and uses MinValue, MaxValue
 * and GetAllowedValues to check it. The bounds are 0 to 6, with seven allowed entries.
 */
using System;

namespace Msg
{
    /**
    \brief Defines a type of Data log record type

    <ul>
    <li>USR_DATA_LOG_REC_TYPE_0=0 </li>
    <li>USR_DATA_LOG_REC_TYPE_1=1</li>
    <li>USR_DATA_LOG_REC_TYPE_2=2</li>
    <li>USR_DATA_LOG_REC_TYPE_3=3</li>
    <li>USR_DATA_LOG_REC_TYPE_4=4</li>
    <li>USR_DATA_LOG_REC_TYPE_5=5</li>
    <li>USR_DATA_LOG_REC_TYPE_6=6</li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_DL_RECORD_TYPE : BaseEnumType
   {
        public tUSR_DL_RECORD_TYPE_VALUES Value;
	
	   public tUSR_DL_RECORD_TYPE ()
		{
			Value = tUSR_DL_RECORD_TYPE_VALUES . USR_DATA_LOG_REC_TYPE_0;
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
			// The cast does no range check: FromInt(7) stores 7 even though MaxValue is 6.
			Value = (tUSR_DL_RECORD_TYPE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 6;
		}
		public override int[] GetAllowedValues ()
		{
			// A new array is built on each call, so a caller may change the returned array without
			// affecting later calls. The entries follow the member order shown, type 0 through
			// type 6.
			return new int[] {(int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_0, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_1, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_2, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_3, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_4, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_5, (int)tUSR_DL_RECORD_TYPE_VALUES.USR_DATA_LOG_REC_TYPE_6, };
		}
   }
}
