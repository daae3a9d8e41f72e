/*
 * Wraps one signed 16-bit integer as a data item and moves it between a field, raw native memory,
 * a binary stream, text and double; tMIVOMEX_INT16 adds only an implicit conversion.
 */
using System;

namespace Msg
{
    public abstract class IntegerItem : SimpleDataItem
    {
        public short Value;

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Integer;
        }

        /// <summary>
        /// Bounds are returned as double so all simple items share one signature; here they are
        /// -32768 and 32767.
        /// </summary>
        public override double MinValue()
        {
            return Int16.MinValue;
        }

        public override double MaxValue()
        {
            return Int16.MaxValue;
        }

        /// <summary>
        /// Reads exactly two bytes at the pointer, so the caller must supply at least GetNativeSize
        /// bytes.
        /// </summary>
        override public void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                void* ptr = native.ToPointer();
                Value = *(System.Int16*)ptr;
            }
        }

        override public void ToNative(IntPtr native)
        {
            unsafe
            {                
                *(System.Int16*)(native.ToPointer()) = Value;
            }
        }

        /// <summary>
        /// Must match the Int16 accessed through the pointer in FromNative and ToNative.
        /// </summary>
        override public int GetNativeSize()
        {
            return 2;
        }

        override public bool LoadFromBinary(BinaryReaderWriter stream)
        {
            return stream.Read(ref Value);
        }

        override public void SaveToBinary(BinaryReaderWriter stream)
        {
            stream.Write(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Parsing as double accepts decimal text, which is then truncated toward zero, e.g. "-2.7"
        /// gives -2.
        /// </summary>
        public override void FromString(string str)
        {
            Value = (short)(int)Double.Parse(str);
        }

        public override void FromDouble(double val)
        {
            Value = (short)(int)val;
        }

        public override double ToDouble()
        {
            return Value;
        }

        /// <summary>
        /// Only Value is compared, so instances of different IntegerItem subclasses can be equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var that = obj as IntegerItem;
            if (that == null) return false;
            return (Value == that.Value);
        }
    }

    public partial class tMIVOMEX_INT16 : IntegerItem
    {
        public static implicit operator System.Int16(tMIVOMEX_INT16 arg)
        {
            return arg.Value;
        }
    }
}
