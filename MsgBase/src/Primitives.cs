/*
 * Gives each plain number type of the protocol an item that keeps one Value and carries it through
 * the three forms of BaseDataItem: a pointer into host memory for the native layout,
 * BinaryReaderWriter for the big-endian wire, and one text value. Int8Item and UInt8Item hold the
 * shared code for signed and unsigned bytes, and named types derive from them, adding implicit
 * conversions so a raw number can be assigned straight to a field. The partial declarations that
 * follow add conversions from raw numbers and, for scaled types, a constructor that sets Scale.
 */
using System;

namespace Msg
{
    /// <summary>
    /// Base of the signed one-byte items; native and wire forms are both a single byte, so byte
    /// order plays no part.
    /// </summary>
    public abstract class Int8Item : SimpleDataItem
    {
        public sbyte Value;

        public override DataItemType GetDataItemType() { return DataItemType.Integer; }
        public override double MinValue() { return -128.0; }
        public override double MaxValue() { return 127.0; }

        /// <summary>
        /// native must point at this field itself, not at the start of the enclosing structure;
        /// fullNativeSize is not used here.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            Value = *(sbyte*)native.ToPointer();
        }

        public unsafe override void ToNative(IntPtr native)
        {
            *(sbyte*)native.ToPointer() = Value;
        }

        public override int GetNativeSize() { return 1; }
        /// <summary>
        /// When the stream has no byte left, Read returns false and Value keeps its old contents.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream) { return stream.Read(ref Value); }
        public override void SaveToBinary(BinaryReaderWriter stream) { stream.Write(Value); }
        public override string ToString() { return Value.ToString(); }

        /// <summary>
        /// Truncates toward zero and keeps the low 8 bits, as the wider integer items do.
        /// </summary>
        public override void FromString(string str) { Value = unchecked((sbyte)(int)double.Parse(str)); }
        /// <summary>
        /// The double is truncated toward zero, then only the low 8 bits are kept, so 200.7 gives
        /// 200, which is 0xC8 and reads as -56.
        /// </summary>
        public override void FromDouble(double val) { Value = unchecked((sbyte)(int)val); }
        public override double ToDouble() { return Value; }

        /// <summary>
        /// Any two Int8Item objects with the same Value are equal, whatever their subclass, so a
        /// tMIVOMEX_CHAR holding 65 equals a tMIVOMEX_INT8 holding 65.
        /// </summary>
        public override bool Equals(object obj)
        {
            Int8Item obj2 = obj as Int8Item;
            return (obj2 != null) ? (Value == obj2.Value) : false;
        }
    }

    /// <summary>
    /// Base of the unsigned one-byte items, range 0 to 255, with the same single-byte native and
    /// wire forms.
    /// </summary>
    public abstract class UInt8Item : SimpleDataItem
    {
        public byte Value;

        public override DataItemType GetDataItemType() { return DataItemType.Integer; }
        public override double MinValue() { return 0.0; }
        public override double MaxValue() { return 255.0; }

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            Value = *(byte*)native.ToPointer();
        }

        public unsafe override void ToNative(IntPtr native)
        {
            *(byte*)native.ToPointer() = Value;
        }

        public override int GetNativeSize() { return 1; }
        public override bool LoadFromBinary(BinaryReaderWriter stream) { return stream.Read(ref Value); }
        public override void SaveToBinary(BinaryReaderWriter stream) { stream.Write(Value); }
        public override string ToString() { return Value.ToString(); }
        /// <summary>
        /// The text passes through double, so "1e2" reads as 100 and "12.9" as 12, and a value past
        /// a byte keeps its low 8 bits, so "300" (0x12C) becomes 44 (0x2C).
        /// </summary>
        public override void FromString(string str) { Value = (byte)((uint)double.Parse(str) & 0xFFu); }
        public override void FromDouble(double val) { Value = (byte)((uint)val & 0xFFu); }
        public override double ToDouble() { return Value; }

        /// <summary>
        /// As with Int8Item, only Value is compared, so items of different UInt8Item subclasses can
        /// be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            UInt8Item obj2 = obj as UInt8Item;
            return (obj2 != null) ? (Value == obj2.Value) : false;
        }
    }

    /// <summary>
    /// A boolean kept as a 4-byte C BOOL in the native layout and as one byte (0 or 1) on the
    /// wire; its text is 0 or 1.
    /// </summary>
    public class tMIVOMEX_BOOL : SimpleDataItem
    {
        public bool Value;

        public override DataItemType GetDataItemType() { return DataItemType.Integer; }
        public override double MinValue() { return 0.0; }
        public override double MaxValue() { return 1.0; }

        /// <summary>
        /// The native form is a 4-byte int. Any nonzero int reads as true, and true is always
        /// written back as 1.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            Value = *(int*)native.ToPointer() != 0;
        }

        public unsafe override void ToNative(IntPtr native)
        {
            *(int*)native.ToPointer() = Value ? 1 : 0;
        }

        public override int GetNativeSize() { return 4; }

        /// <summary>
        /// Any nonzero wire byte is taken as true, so a byte of 2 is later saved, and shown as
        /// text, as 1.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            byte b = 0;
            if (!stream.Read(ref b)) return false;
            Value = b != 0;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream) { stream.Write((byte)(Value ? 1 : 0)); }
        public override string ToString() { return Value ? "1" : "0"; }

        /// <summary>
        /// Accepts "true" or "false" in any letter case, and otherwise any number, nonzero meaning
        /// true, so "0.5" gives true. Text that is neither makes double.Parse throw
        /// FormatException, which SimpleDataItem.LoadFromStringList turns into a false result.
        /// </summary>
        public override void FromString(string str)
        {
            bool b;
            if (bool.TryParse(str, out b)) Value = b;
            else Value = double.Parse(str) != 0;
        }

        public override void FromDouble(double val) { Value = val != 0; }
        public override double ToDouble() { return Value ? 1 : 0; }

        public override bool Equals(object obj)
        {
            tMIVOMEX_BOOL obj2 = obj as tMIVOMEX_BOOL;
            return (obj2 != null) ? (Value == obj2.Value) : false;
        }

        /// <summary>
        /// arg must not be null, because the conversion reads arg.Value directly.
        /// </summary>
        public static implicit operator bool(tMIVOMEX_BOOL arg) { return arg.Value; }
        /// <summary>
        /// Each conversion builds a new item, so assigning a bool to a field replaces that field's
        /// item object instead of changing the old one.
        /// </summary>
        public static implicit operator tMIVOMEX_BOOL(bool arg) { return new tMIVOMEX_BOOL { Value = arg }; }
    }

    /// <summary>
    /// A one-byte C char, kept as its signed code.
    /// </summary>
    public class tMIVOMEX_CHAR : Int8Item
    {
        /// <summary>
        /// The code is held signed, so a character code above 127 reads as a negative number: code
        /// 200 is held as -56.
        /// </summary>
        public static implicit operator sbyte(tMIVOMEX_CHAR arg) { return arg.Value; }
        public static implicit operator tMIVOMEX_CHAR(sbyte arg) { return new tMIVOMEX_CHAR { Value = arg }; }
    }

    /// <summary>
    /// A result code (0 = success), a 32-bit signed number.
    /// </summary>
    public class tMIVOMEX_RESULT : tSIRF_INT32
    {
    }


    public partial class tMIVOMEX_INT8 : Int8Item
    {
        public static implicit operator sbyte(tMIVOMEX_INT8 arg) { return arg.Value; }
        public static implicit operator tMIVOMEX_INT8(sbyte arg) { return new tMIVOMEX_INT8 { Value = arg }; }
    }

    public partial class tMIVOMEX_UINT8 : UInt8Item
    {
        public static implicit operator byte(tMIVOMEX_UINT8 arg) { return arg.Value; }
        public static implicit operator tMIVOMEX_UINT8(byte arg) { return new tMIVOMEX_UINT8 { Value = arg }; }
    }

    public partial class tMIVOMEX_INT16
    {
        /// <summary>
        /// As with the conversions above, every assignment from a raw number creates a fresh item.
        /// </summary>
        public static implicit operator tMIVOMEX_INT16(short arg) { return new tMIVOMEX_INT16 { Value = arg }; }
    }

    public partial class tMIVOMEX_UINT16
    {
        public static implicit operator tMIVOMEX_UINT16(ushort arg) { return new tMIVOMEX_UINT16 { Value = arg }; }
    }

    public partial class tSIRF_INT32
    {
        public static implicit operator tSIRF_INT32(int arg) { return new tSIRF_INT32 { Value = arg }; }
    }

    public partial class tMIVOMEX_UINT32
    {
        public static implicit operator tMIVOMEX_UINT32(uint arg) { return new tMIVOMEX_UINT32 { Value = arg }; }
    }

    public partial class tSIRF_FLOAT
    {
        public static implicit operator tSIRF_FLOAT(float arg) { return new tSIRF_FLOAT { Value = arg }; }
    }

    public partial class tSIRF_DOUBLE
    {
        public static implicit operator tSIRF_DOUBLE(double arg) { return new tSIRF_DOUBLE { Value = arg }; }
    }

    public partial class tSIRF_INT24
    {
        public static implicit operator tSIRF_INT24(int arg) { return new tSIRF_INT24 { Value = arg }; }
    }

    public partial class tSIRF_UINT24
    {
        public static implicit operator tSIRF_UINT24(uint arg) { return new tSIRF_UINT24 { Value = arg }; }
    }

    // Scaled items: the constructor argument is the Scale, so Value = raw / scale (raw 1500 with
    // scale 1000 reads 1.5).

    public partial class tSIRF_INT8_S : ScaledInt8Item
    {
        public tSIRF_INT8_S() { }
        /// <summary>
        /// Scale is set in the constructor body, so it replaces any value the base gave it. The
        /// parameterless constructor leaves that base value unchanged.
        /// </summary>
        public tSIRF_INT8_S(double scale) { Scale = scale; }
        /// <summary>
        /// Converting the item to double gives the scaled Value, not the raw number, so arithmetic
        /// on the item works in scaled units.
        /// </summary>
        public static implicit operator double(tSIRF_INT8_S arg) { return arg.Value; }
    }

    public partial class tMIVOMEX_UINT8_S : ScaledUInt8Item
    {
        public tMIVOMEX_UINT8_S() { }
        public tMIVOMEX_UINT8_S(double scale) { Scale = scale; }
        public static implicit operator double(tMIVOMEX_UINT8_S arg) { return arg.Value; }
    }

    public partial class tSIRF_INT16_S : ScaledInt16Item
    {
        public tSIRF_INT16_S() { }
        public tSIRF_INT16_S(double scale) { Scale = scale; }
        public static implicit operator double(tSIRF_INT16_S arg) { return arg.Value; }
    }

    public partial class tSIRF_UINT16_S : ScaledUInt16Item
    {
        public tSIRF_UINT16_S() { }
        public tSIRF_UINT16_S(double scale) { Scale = scale; }
        public static implicit operator double(tSIRF_UINT16_S arg) { return arg.Value; }
    }

    public partial class tSIRF_INT32_S : ScaledInt32Item
    {
        public tSIRF_INT32_S() { }
        public tSIRF_INT32_S(double scale) { Scale = scale; }
        public static implicit operator double(tSIRF_INT32_S arg) { return arg.Value; }
    }

    public partial class tSIRF_UINT32_S : ScaledUInt32Item
    {
        public tSIRF_UINT32_S() { }
        public tSIRF_UINT32_S(double scale) { Scale = scale; }
        public static implicit operator double(tSIRF_UINT32_S arg) { return arg.Value; }
    }

    public partial class tSIRF_INT24_S
    {
        /// <summary>
        /// These constructors set Scale the same way as the scaled types above.
        /// </summary>
        public tSIRF_INT24_S() { }
        public tSIRF_INT24_S(double scale) { Scale = scale; }
    }

    public partial class tSIRF_UINT24_S
    {
        public tSIRF_UINT24_S() { }
        public tSIRF_UINT24_S(double scale) { Scale = scale; }
    }

    public partial class tSIRF_DOUBLE_S
    {
        public tSIRF_DOUBLE_S() { }
        public tSIRF_DOUBLE_S(double scale) { Scale = scale; }
        public static implicit operator double(tSIRF_DOUBLE_S arg) { return arg.Value; }
    }
}
