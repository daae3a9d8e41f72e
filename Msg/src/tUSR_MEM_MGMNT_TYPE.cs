/*
 * Wraps the chosen memory-management method for logged data as an enum field behind the
 * BaseEnumType overrides. Generic code converts it to and from int and checks it against the
 * bounds 0 to 2 and the three allowed values.
 */
using System;

namespace Msg
{
    /**
    \brief Defines a type for Offshoot memory management method

    <ul>
    <li>USR_DL_CIRC_BUFFER   = 0  </li>
    <li>USR_DL_MEM_OVERWRITE = 1 </li>
    <li>USR_DL_MEM_ONCE      = 2 </li>
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_MEM_MGMNT_TYPE : BaseEnumType
   {
        public tUSR_MEM_MGMNT_TYPE_VALUES Value;
	
	   public tUSR_MEM_MGMNT_TYPE ()
		{
			// The circular-buffer method is the default for new instances.
			Value = tUSR_MEM_MGMNT_TYPE_VALUES . USR_DL_CIRC_BUFFER;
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
			// There is no range check, so an int outside the allowed set is stored unchanged.
			Value = (tUSR_MEM_MGMNT_TYPE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			// MaxValue is a constant kept apart from the enum, and it must be updated along with
			// GetAllowedValues if a member is added.
			return 2;
		}
		public override int[] GetAllowedValues ()
		{
			return new int[] {(int)tUSR_MEM_MGMNT_TYPE_VALUES.USR_DL_CIRC_BUFFER, (int)tUSR_MEM_MGMNT_TYPE_VALUES.USR_DL_MEM_OVERWRITE, (int)tUSR_MEM_MGMNT_TYPE_VALUES.USR_DL_MEM_ONCE, };
		}
   }
}
