/*
 * Wraps an enum of four source choices so generic code can read or set it as an int, ask for its
 * range and list its allowed values. A new instance starts at USR_ALT_SOURCE_NAV (0).
 */
using System;

namespace Msg
{
    [DataItemAttribute("","")]
    public class tUSR_AltHoldSources : BaseEnumType
    {                
        public enum tUSR_AltHoldSources_VALUES
        {
            USR_ALT_SOURCE_NAV = 0,
            USR_ALT_SOURCE_BMP=1,
            USR_ALT_SOURCE_NVALT=2,
            USR_ALT_SOURCE_CUSTOM=3
        };
        
        public tUSR_AltHoldSources_VALUES Value;

        public tUSR_AltHoldSources()
        {
            Value=tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_NAV;
        }
        
        public override Type GetValueType()
        {
            return Value.GetType();
        }
        
        public override int ToInt() { return (int)Value; }
        /// <summary>
        /// The cast does not check range, so FromInt(7) stores 7 as it is. MinValue, MaxValue and
        /// GetAllowedValues describe the valid set, 0 to 3.
        /// </summary>
        public override void FromInt(int val) { Value = (tUSR_AltHoldSources_VALUES)val; }	
        public override double MinValue() { return (double)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_NAV; }
        public override double MaxValue() { return (double)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_CUSTOM; }
        public override int[] GetAllowedValues()
        {
            // The members are listed in numeric order 0 to 3 with no gaps, so this set matches the
            // MinValue to MaxValue range exactly.
            int[] allowedValues = new int[] { (int)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_NAV,
            								(int)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_BMP,
            								(int)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_NVALT,
            								(int)tUSR_AltHoldSources_VALUES.USR_ALT_SOURCE_CUSTOM};
            return allowedValues;
        }
    }
}
