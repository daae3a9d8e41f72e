/*
 * Wraps an enum of five SGEE settings so generic code can handle it as an int with a known range
 * and allowed set. A new instance starts at USR_SGEE_DISABLE (0).
 */
using System;

namespace Msg
{
    [DataItemAttribute("","")]
    public class tUSR_SGEE_SUPPORT : BaseEnumType
    {                
        public enum tUSR_SGEE_SUPPORT_VALUES
        {
            USR_SGEE_DISABLE = 0,
            USR_SGEE=1,
            USR_SGEE_1H=2,
            USR_SGEE_2H=3,
            USR_SGEE_4H=4
        };
        
        public tUSR_SGEE_SUPPORT_VALUES Value;

        public tUSR_SGEE_SUPPORT()
        {
            Value=tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_DISABLE;
        }
        
        public override Type GetValueType()
        {
            return Value.GetType();
        }
        
        public override int ToInt() { return (int)Value; }
        /// <summary>
        /// The cast does not check range, so a value such as 9 is stored unchanged. Only 0 to 4
        /// appear in the allowed set.
        /// </summary>
        public override void FromInt(int val) { Value = (tUSR_SGEE_SUPPORT_VALUES)val; }	
        public override double MinValue() { return (double)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_DISABLE; }
        public override double MaxValue() { return (double)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_4H; }
        public override int[] GetAllowedValues()
        {
            // The array is rebuilt on every call and runs 0 to 4 with no gaps, matching MinValue
            // and MaxValue.
            int[] allowedValues = new int[] { (int)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_DISABLE,
            								(int)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE,
            								(int)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_1H,
            								(int)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_2H,
            								(int)tUSR_SGEE_SUPPORT_VALUES.USR_SGEE_4H};
            return allowedValues;
        }
    }
}
