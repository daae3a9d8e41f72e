using System;

namespace Msg
{
    // Enum items of the CCK poll response whose member lists no file gives: each holds the raw
    // selection code (one byte on the wire, a 4-byte enum natively).

    public abstract class CodeEnumType : BaseEnumType
    {
        /// <summary>
        /// The selection as its code.
        /// </summary>
        public int Value;

        public override Type GetValueType() { return Value.GetType(); }
        public override int ToInt() { return Value; }
        public override void FromInt(int val) { Value = val; }
        public override double MinValue() { return 0; }
        public override double MaxValue() { return 255; }

        public override int[] GetAllowedValues()
        {
            int[] values = new int[256];
            for (int i = 0; i < values.Length; ++i) values[i] = i;
            return values;
        }
    }

    /// <summary>The TCXO frequency selection as its code.</summary>
    [DataItem("", "")]
    public class tUSR_TCXO_FREQ : CodeEnumType
    {
    }

    /// <summary>The TCXO uncertainty selection as its code.</summary>
    [DataItem("", "")]
    public class tUSR_TCXO_UNCERT : CodeEnumType
    {
    }

    /// <summary>The DR timeout selection as its code.</summary>
    [DataItem("", "")]
    public class tUSR_DR_TIMEOUT : CodeEnumType
    {
    }

    /// <summary>The commanded navigation mode as its code.</summary>
    [DataItem("", "")]
    public class tUSR_COMMANDED_NAVMODE : CodeEnumType
    {
    }
}
