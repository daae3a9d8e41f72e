/*
 * Wraps an enum of three SPI mode values, exposing it as an int with its range and allowed set.
 */
using System;

namespace Msg
{
    [DataItemAttribute("","")]
    public class tUSR_SPI_MODE : BaseEnumType
    {                
        public enum tUSR_SPI_MODE_VALUES
        {
            USR_SPI_MODE0 = 0,
            USR_SPI_MODE1=1,
            USR_SPI_MODE2 = 2
        };
        
        public tUSR_SPI_MODE_VALUES Value;

        public tUSR_SPI_MODE()
        {
            // The default is USR_SPI_MODE1 (1), not the lowest member, which differs from the
            // other enum wrappers here.
            Value=tUSR_SPI_MODE_VALUES.USR_SPI_MODE1;
        }
        
        public override Type GetValueType()
        {
            return Value.GetType();
        }
        
        public override int ToInt() { return (int)Value; }
        /// <summary>
        /// The cast does not check range, so values outside 0 to 2 are stored as they are.
        /// </summary>
        public override void FromInt(int val) { Value = (tUSR_SPI_MODE_VALUES)val; }	
        public override double MinValue() { return (double)tUSR_SPI_MODE_VALUES.USR_SPI_MODE0; }
        public override double MaxValue() { return (double)tUSR_SPI_MODE_VALUES.USR_SPI_MODE2; }
        public override int[] GetAllowedValues()
        {
            // The values are 0, 1 and 2 with no gaps, matching MinValue and MaxValue.
            int[] allowedValues = new int[] { (int)tUSR_SPI_MODE_VALUES.USR_SPI_MODE0,
            								(int)tUSR_SPI_MODE_VALUES.USR_SPI_MODE1,
            								(int)tUSR_SPI_MODE_VALUES.USR_SPI_MODE2};
            return allowedValues;
        }
    }
}
