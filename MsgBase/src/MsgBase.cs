/*
 * Wraps unsigned 16-bit, signed and unsigned 32-bit, float and double values, plus fixed-point
 * scaled integers, as data items that move between raw native memory, a binary stream, strings and
 * doubles. Each item overrides the same hooks: FromNative and ToNative copy the value through a
 * pointer, GetNativeSize reports how many bytes that takes, and LoadFromBinary and SaveToBinary
 * hand the field to the stream's typed Read and Write. Scaled items keep the wire integer in
 * NotScaled and expose Value as NotScaled divided by Scale. Exception types and two attributes
 * follow. BaseMessage keeps Id, SubId and a factory, and forwards each conversion of itself to
 * that factory.
 */
using System;
using System.Text;

using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Msg
{	
	/// <summary>
	/// Unsigned 16-bit item whose whole state is the public Value field; the numeric, native and
	/// stream conversions all read or write that one field.
	/// </summary>
	public abstract class UInt16Item : SimpleDataItem
	{
		public ushort Value;

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Integer;
		}

		public override double MinValue()
		{
			return 0.0;
		}

		public override double MaxValue()
		{
			return 65535.0;
		}

		/// <summary>
		/// Reads exactly two bytes at the pointer and ignores fullNativeSize, so the caller must
		/// supply at least GetNativeSize bytes of readable memory.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			Value = *(ushort*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			ushort* obj = (ushort*)native.ToPointer();
			*obj = Value;
		}

		public override int GetNativeSize()
		{
			return 2;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Returns the stream's own success flag unchanged, so a short or failed read is
			// reported to the caller rather than thrown here.
			return stream.Read(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public override void FromString(string str)
		{
			// Parsing as double lets decimal text through, and the cast truncates toward zero; the
			// mask then keeps the low 16 bits, so "70000.8" becomes 70000 and then 70000 & 0xFFFF
			// = 4464.
			Value = (ushort)((uint)double.Parse(str) & 0xFFFFu);
		}

		public override void FromDouble(double val)
		{
			// Same truncate-and-mask as FromString without the parse, so 65536.9 gives 65536,
			// which masks to 0.
			Value = (ushort)((uint)val & 0xFFFFu);
		}

		public override double ToDouble()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			UInt16Item obj2 = obj as UInt16Item;
			// The as-cast accepts any UInt16Item subclass, so two different derived types holding
			// the same Value compare equal; null or another type gives false.
			return (obj2 != null) ? (Value == obj2.Value) : false;
		}
	}

	public partial class tMIVOMEX_UINT16 : UInt16Item
	{
		/// <summary>
		/// Lets the item stand wherever a ushort is expected; a null reference throws
		/// NullReferenceException when Value is read.
		/// </summary>
		public static implicit operator ushort(tMIVOMEX_UINT16 arg)
		{
			return arg.Value;
		}
	}

	/// <summary>
	/// Signed 32-bit item; the native layout is four bytes read and written as int.
	/// </summary>
	public abstract class Int32Item : SimpleDataItem
	{
		public int Value;

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Integer;
		}

		public override double MinValue()
		{
			return -2147483648.0;
		}

		public override double MaxValue()
		{
			return 2147483647.0;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			Value = *(int*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			int* obj = (int*)native.ToPointer();
			*obj = Value;
		}

		public override int GetNativeSize()
		{
			return 4;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public override void FromString(string str)
		{
			// Parses through double and truncates toward zero, so "-3.9" gives -3 and "7.99" gives
			// 7.
			Value = (int)double.Parse(str);
		}

		public override void FromDouble(double val)
		{
			Value = (int)val;
		}

		public override double ToDouble()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			Int32Item obj2 = obj as Int32Item;
			return (obj2 != null) ? (Value == obj2.Value) : false;
		}
	}

	public partial class tSIRF_INT32 : Int32Item
	{
		public static implicit operator int(tSIRF_INT32 arg)
		{
			return arg.Value;
		}
	}

	/// <summary>
	/// Unsigned 32-bit item that shares the four-byte native layout of Int32Item and differs only
	/// in how the bits are interpreted.
	/// </summary>
	public abstract class UInt32Item : SimpleDataItem
	{
		public uint Value;

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Integer;
		}

		public override double MinValue()
		{
			return 0.0;
		}

		public override double MaxValue()
		{
			return 4294967295.0;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			// Reading through int* and casting keeps the bit pattern in the default unchecked
			// context, so memory holding the int -1 yields 4294967295.
			Value = (uint)(*(int*)ptr);
		}

		public unsafe override void ToNative(IntPtr native)
		{
			int* obj = (int*)native.ToPointer();
			*obj = (int)Value;
		}

		public override int GetNativeSize()
		{
			return 4;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public override void FromString(string str)
		{
			// Truncating conversion through double, so "3.99" gives 3.
			Value = (uint)double.Parse(str);
		}

		public override void FromDouble(double val)
		{
			Value = (uint)val;
		}

		public override double ToDouble()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			UInt32Item obj2 = obj as UInt32Item;
			return (obj2 != null) ? (Value == obj2.Value) : false;
		}
	}

	public partial class tMIVOMEX_UINT32 : UInt32Item
	{
		public static implicit operator uint(tMIVOMEX_UINT32 arg)
		{
			return arg.Value;
		}
	}

	/// <summary>
	/// Single-precision item; MinValue returns the smallest positive normal float magnitude and
	/// MaxValue the largest finite float.
	/// </summary>
	public abstract class FloatItem : SimpleDataItem
	{
		public float Value;

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Integer;
		}

		public override double MinValue()
		{
			return 1.175494350822288E-38;
		}

		public override double MaxValue()
		{
			return 3.4028234663852886E+38;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			Value = *(float*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			float* obj = (float*)native.ToPointer();
			*obj = Value;
		}

		public override int GetNativeSize()
		{
			return 4;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public override void FromString(string str)
		{
			// The text is parsed at double precision and then narrowed to float, so digits beyond
			// float precision are rounded away.
			Value = (float)double.Parse(str);
		}

		public override void FromDouble(double val)
		{
			Value = (float)val;
		}

		public override double ToDouble()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			FloatItem obj2 = obj as FloatItem;
			// Widening float to double is exact, so this gives the same result as comparing the
			// floats directly; NaN never equals NaN.
			return (obj2 != null) ? ((double)Value == (double)obj2.Value) : false;
		}
	}

	public partial class tSIRF_FLOAT : FloatItem
	{
		public static implicit operator float(tSIRF_FLOAT arg)
		{
			return arg.Value;
		}

		/// <summary>
		/// Overrides the inherited type tag so this concrete float type reports Double.
		/// </summary>
		public override DataItemType GetDataItemType()
		{
			return DataItemType.Double;
		}
	}

	/// <summary>
	/// Double-precision item; MinValue returns the smallest positive normal double and MaxValue
	/// double.MaxValue.
	/// </summary>
	public abstract class DoubleItem : SimpleDataItem
	{
		public double Value;

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Integer;
		}

		public override double MinValue()
		{
			return 2.2250738585072014E-308;
		}

		public override double MaxValue()
		{
			return double.MaxValue;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			Value = *(double*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			double* obj = (double*)native.ToPointer();
			*obj = Value;
		}

		public override int GetNativeSize()
		{
			return 8;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public override void FromString(string str)
		{
			Value = double.Parse(str);
		}

		public override void FromDouble(double val)
		{
			Value = val;
		}

		public override double ToDouble()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			DoubleItem obj2 = obj as DoubleItem;
			return (obj2 != null) ? (Value == obj2.Value) : false;
		}
	}

	public partial class tSIRF_DOUBLE : DoubleItem
	{
		public static implicit operator double(tSIRF_DOUBLE arg)
		{
			return arg.Value;
		}

		public override DataItemType GetDataItemType()
		{
			return DataItemType.Double;
		}
	}

	public partial class tSIRF_INT24 : tSIRF_INT32
	{
		/// <summary>
		/// Keeps the inherited 32-bit Value and native size of four, but on the stream only three
		/// bytes are read through Read24.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read24(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			// Writes only three bytes through Write24, so the stream form of this type is one byte
			// shorter than its native form.
			stream.Write24(Value);
		}
	}

	public partial class tSIRF_UINT24 : tMIVOMEX_UINT32
	{
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Unsigned counterpart of the 24-bit pair: the in-memory field stays uint, while the
			// stream carries three bytes through Read24 and Write24.
			return stream.Read24(ref Value);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write24(Value);
		}
	}

	/// <summary>
	/// Fixed-point item backed by a signed byte; with Scale 10, a NotScaled of -25 reads back as a
	/// Value of -2.5.
	/// </summary>
	public abstract class ScaledInt8Item : ScaledDataItem
	{
		public sbyte NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				// Math.Round defaults to rounding halves to even, so with Scale 2 a value of 1.25
				// gives 2.5, which becomes 2, and 1.75 gives 3.5, which becomes 4.
				NotScaled = (sbyte)Math.Round(Scale * value);
			}
		}

		public override double MinValue()
		{
			// Bounds are the sbyte range divided by Scale, so Scale 10 allows -12.8 up to 12.7.
			return -128.0 / Scale;
		}

		public override double MaxValue()
		{
			return 127.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(sbyte*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			sbyte* obj = (sbyte*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 1;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledInt8Item obj2 = obj as ScaledInt8Item;
			// Requires both the raw value and Scale to match, so the same physical value stored
			// under different scales compares unequal.
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	public abstract class ScaledUInt8Item : ScaledDataItem
	{
		public byte NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				// The rounded product is converted to uint and masked to its low 8 bits, so with
				// Scale 1 a value of 300 stores 300 & 0xFF = 44.
				NotScaled = (byte)((uint)Math.Round(Scale * value) & 0xFFu);
			}
		}

		public override double MinValue()
		{
			// Evaluates to zero for any nonzero Scale.
			return 0.0 / Scale;
		}

		public override double MaxValue()
		{
			return 255.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(byte*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			byte* obj = (byte*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 1;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledUInt8Item obj2 = obj as ScaledUInt8Item;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	/// <summary>
	/// Fixed-point item backed by a signed 16-bit integer; native and stream forms take two bytes.
	/// </summary>
	public abstract class ScaledInt16Item : ScaledDataItem
	{
		public short NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				NotScaled = (short)Math.Round(Scale * value);
			}
		}

		public override double MinValue()
		{
			// Scale 100 gives a range of -327.68 to 327.67.
			return -32768.0 / Scale;
		}

		public override double MaxValue()
		{
			return 32767.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(short*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			short* obj = (short*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 2;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledInt16Item obj2 = obj as ScaledInt16Item;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	/// <summary>
	/// Fixed-point item backed by an unsigned 16-bit integer; the setter wraps rather than clamps.
	/// </summary>
	public abstract class ScaledUInt16Item : ScaledDataItem
	{
		public ushort NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				// Masking keeps the low 16 bits, so with Scale 1 a value of 70000 stores 4464.
				NotScaled = (ushort)((uint)Math.Round(Scale * value) & 0xFFFFu);
			}
		}

		public override double MinValue()
		{
			return 0.0 / Scale;
		}

		public override double MaxValue()
		{
			return 65535.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(ushort*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			ushort* obj = (ushort*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 2;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledUInt16Item obj2 = obj as ScaledUInt16Item;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	/// <summary>
	/// Fixed-point item backed by a signed 32-bit integer; Value divides by Scale in double
	/// arithmetic.
	/// </summary>
	public abstract class ScaledInt32Item : ScaledDataItem
	{
		public int NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				NotScaled = (int)Math.Round(Scale * value);
			}
		}

		public override double MinValue()
		{
			return -2147483648.0 / Scale;
		}

		public override double MaxValue()
		{
			return 2147483647.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(int*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			int* obj = (int*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 4;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledInt32Item obj2 = obj as ScaledInt32Item;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	/// <summary>
	/// Fixed-point item backed by an unsigned 32-bit integer; native memory is accessed as int and
	/// the bits reinterpreted.
	/// </summary>
	public abstract class ScaledUInt32Item : ScaledDataItem
	{
		public uint NotScaled;

		public override double Value
		{
			get
			{
				return (double)NotScaled / Scale;
			}
			set
			{
				NotScaled = (uint)Math.Round(Scale * value);
			}
		}

		public override double MinValue()
		{
			return 0.0 / Scale;
		}

		public override double MaxValue()
		{
			return 4294967295.0 / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			// The int read from memory is reinterpreted as uint, so the stored -1 becomes
			// 4294967295 before scaling.
			NotScaled = (uint)(*(int*)ptr);
		}

		public unsafe override void ToNative(IntPtr native)
		{
			int* obj = (int*)native.ToPointer();
			*obj = (int)NotScaled;
		}

		public override int GetNativeSize()
		{
			return 4;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledUInt32Item obj2 = obj as ScaledUInt32Item;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	public partial class tSIRF_INT24_S : tSIRF_INT32_S
	{
		/// <summary>
		/// Keeps the inherited NotScaled field but reads only three bytes from the stream through
		/// Read24.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read24(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write24(NotScaled);
		}
	}

	public partial class tSIRF_UINT24_S : tSIRF_UINT32_S
	{
		/// <summary>
		/// Unsigned 24-bit scaled stream form: the inherited NotScaled is read and written as three
		/// bytes through Read24 and Write24.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read24(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write24(NotScaled);
		}
	}

	/// <summary>
	/// Scaled item whose raw value is a double, though the setter still rounds it to a whole
	/// number.
	/// </summary>
	public abstract class ScaledDoubleItem : ScaledDataItem
	{
		public double NotScaled;

		public override double Value
		{
			get
			{
				return NotScaled / Scale;
			}
			set
			{
				// With Scale 100, a value of 1.234 gives 123.4, which rounds to 123, so reading
				// back yields 1.23.
				NotScaled = Math.Round(Scale * value);
			}
		}

		public override double MinValue()
		{
			return 2.2250738585072014E-308 / Scale;
		}

		public override double MaxValue()
		{
			return double.MaxValue / Scale;
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			void* ptr = native.ToPointer();
			NotScaled = *(double*)ptr;
		}

		public unsafe override void ToNative(IntPtr native)
		{
			double* obj = (double*)native.ToPointer();
			*obj = NotScaled;
		}

		public override int GetNativeSize()
		{
			return 8;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return stream.Read(ref NotScaled);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stream.Write(NotScaled);
		}

		public override bool Equals(object obj)
		{
			ScaledDoubleItem obj2 = obj as ScaledDoubleItem;
			return (obj2 != null) ? (NotScaled == obj2.NotScaled && Scale == obj2.Scale) : false;
		}
	}

	public partial class tSIRF_DOUBLE_S : ScaledDoubleItem
	{
		/// <summary>
		/// The "E16" format gives sixteen digits after the decimal point, so 1.5 prints as
		/// 1.5000000000000000E+000.
		/// </summary>
		public override string ToString()
		{
			return Value.ToString("E16");
		}

		/// <summary>
		/// Only the setter is overridden and the inherited getter still divides by Scale; the
		/// product is stored unrounded, so fractional raw values survive, unlike in
		/// ScaledDoubleItem.
		/// </summary>
		public override double Value
		{
			set
			{
				NotScaled = Scale * value;
			}
		}
	}
	/// <summary>
	/// Root of the codec exceptions; EEncodeDecodeError derives from it and EUnsupported and
	/// EWrongFormat from that, so catching this type catches all four.
	/// </summary>
	public class CCodecsException : Exception
	{
		public CCodecsException(string message) : base(message) 
        { 
        }
	}
	/// <summary>
	/// Shared base for encode and decode failures; its two subclasses separate unsupported input
	/// from badly formatted input.
	/// </summary>
	public class EEncodeDecodeError : CCodecsException
	{
		public EEncodeDecodeError(string message) : base(message) 
        { 
        }
	}
	public class EUnsupported : EEncodeDecodeError
	{
		public EUnsupported(string message) : base(message) 
        { 
        }
	}
	public class EWrongFormat : EEncodeDecodeError
	{
		public EWrongFormat(string message) : base(message) 
        { 
        }
	}

	[AttributeUsage(AttributeTargets.Class)]
    public class MessageAttribute : Attribute
    {
        /// <summary>
        /// Primary message identifier stored with the class it marks, beside SubId and a display
        /// Name.
        /// </summary>
        public byte Id;
        public byte SubId;
        public string Name;
        public MessageAttribute(byte id, byte subId, string name)
        {
            this.Id = id;
            this.SubId = subId;
            this.Name = name;
        }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public partial class DataItemAttribute : Attribute
    {
        public string Title;
        public string Comment;
        /// <summary>
        /// Attaches a title and a comment to a class or a field; both strings are stored as given,
        /// including null.
        /// </summary>
        public DataItemAttribute(string title, string comment)
        {
            this.Title = title;
            this.Comment = comment;
        }
    }
    /// <summary>
    /// Message base that holds Id and SubId and a factory; every serialization and parse call is
    /// forwarded to _factory, so a null factory throws NullReferenceException on first use.
    /// Subclasses supply the payload through GetData.
    /// </summary>
    public abstract class BaseMessage : IDisposable
    {
        public byte Id;
        public byte SubId;
        protected BaseFactory _factory;

        public abstract BaseDataItem GetData();

        /// <summary>
        /// Whether a message type uses a sub-identifier is decided by the factory from Id alone,
        /// not from the stored SubId.
        /// </summary>
        public bool HasSubId()
        {
            return _factory.HasSubId(Id);
        }

        public byte[] ToBinary()
        {
            return _factory.MessageToBinary(this);
        }

        public byte[] ToBinaryCS()
        {
            return _factory.MessageToBinaryCS(this);
        }

        public string ToGp2()
        {
            return _factory.MessageToGp2(this);
        }

        public string ToOutputGp2()
        {
            return _factory.MessageToOutputGp2(this);
        }

        public string ToGps()
        {
            return _factory.MessageToGps(this);
        }

        public string ToDefaultNativeGps()
        {
            return _factory.ToDefaultNativeGps(this);
        }

        public override string ToString()
        {
            return _factory.MessageToString(this);
        }

        public void FromString(string str)
        {
            _factory.LoadFromString(this, str);
        }

        /// <summary>
        /// Produces "Id" or "Id,SubId" depending on the factory: Id 41 without a sub-id gives "41",
        /// and Id 2 with SubId 5 gives "2,5".
        /// </summary>
        public string GetName()
        {
            StringBuilder result = new StringBuilder();
            byte num = Id;
            result.Append(num.ToString());
            if (_factory.HasSubId(Id))
            {
                result.Append(",");
                byte num2 = SubId;
                result.Append(num2.ToString());
            }
            return result.ToString();
        }

        /// <summary>
        /// Asks the factory using both identifiers, so support can differ between sub-messages that
        /// share an Id.
        /// </summary>
        public bool IsNativeSerializationSupported()
        {
            return _factory.IsNativeSerializationSupported(Id, SubId);
        }

        public override bool Equals(object obj)
        {
            BaseMessage baseMessage = obj as BaseMessage;
            // Identifiers must match before the payloads are compared through their own Equals;
            // the factories are never compared.
            return (baseMessage != null && baseMessage.Id == Id && baseMessage.SubId == SubId) ? GetData().Equals(baseMessage.GetData()) : false;
        }

        /// <summary>
        /// The identifiers and factory are fixed at construction, and the helper methods above
        /// depend on all three being set.
        /// </summary>
        protected BaseMessage(byte id, byte subId, BaseFactory factory)
        {
            Id = id;
            SubId = subId;
            _factory = factory;
        }

        /// <summary>
        /// Has nothing to release here; subclasses override it to free resources when disposing is
        /// true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization follows the standard dispose pattern, so a finalizer added
            // by a subclass will not run after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
