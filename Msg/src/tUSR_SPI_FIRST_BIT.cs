/*
 * Wraps an enum of three SPI bit-order settings, exposing it as an int together with its range and
 * allowed values. A new instance starts at USR_SHIFT_MSB_FIRST (0).
 */
using System;

namespace Msg
{
    [DataItemAttribute("","")]
    public class tUSR_SPI_FIRST_BIT : BaseEnumType
    {                
        public enum tUSR_SPI_FIRST_BIT_VALUES
        {
            USR_SHIFT_MSB_FIRST = 0,
            USR_SHIFT_LSB_FIRST=1,
            USR_SHIFT_MSB_LAST = 2
        };
        
        public tUSR_SPI_FIRST_BIT_VALUES Value;

        public tUSR_SPI_FIRST_BIT()
        {
            Value=tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_MSB_FIRST;
        }
        
        public override Type GetValueType()
        {
            return Value.GetType();
        }
        
        public override int ToInt() { return (int)Value; }
        /// <summary>
        /// The cast does not check range, so values outside 0 to 2 are stored unchanged.
        /// </summary>
        public override void FromInt(int val) { Value = (tUSR_SPI_FIRST_BIT_VALUES)val; }	
        public override double MinValue() { return (double)tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_MSB_FIRST; }
        public override double MaxValue() { return (double)tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_MSB_LAST; }
        public override int[] GetAllowedValues()
        {
            // The three members are listed as 0, 1 and 2 with no gaps, the same span as MinValue
            // to MaxValue.
            int[] allowedValues = new int[] { (int)tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_MSB_FIRST,
            								(int)tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_LSB_FIRST,
            								(int)tUSR_SPI_FIRST_BIT_VALUES.USR_SHIFT_MSB_LAST};
            return allowedValues;
        }
    }
}
