using System;
using System.Collections.Generic;
using System.Globalization;

namespace Msg
{
    /// <summary>
    /// Root of every message data item. An item has four forms that keep one field order: a native
    /// (host memory) layout, a binary stream in the protocol's byte order, a flat list of text
    /// values, and its child items.
    /// </summary>
    public abstract class BaseDataItem
    {
        /// <summary>
        /// Lets items write [BaseDataItem.DataItem(...)]; it is the same attribute as Msg.DataItemAttribute.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
        public class DataItemAttribute : Msg.DataItemAttribute
        {
            public DataItemAttribute(string title, string comment) : base(title, comment) { }
            public DataItemAttribute(string title) : base(title) { }
        }

        /// <summary>
        /// Reads the item from its native layout; an item with no fields reads nothing.
        /// </summary>
        public virtual void FromNative(IntPtr native, int fullNativeSize)
        {
        }

        /// <summary>
        /// Writes the item in its native layout; an item with no fields writes nothing.
        /// </summary>
        public virtual void ToNative(IntPtr native)
        {
        }

        public abstract int GetNativeSize();

        /// <summary>
        /// Loads the item from strings starting at *index and moves the index past what it used.
        /// Items override this form or the ref form; each form falls back to the other.
        /// </summary>
        public virtual unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            return LoadFromStringList(strings, ref *index);
        }

        public virtual unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            fixed (int* p = &index)
            {
                return LoadFromStringList(strings, p);
            }
        }

        public abstract void SaveToStringList(IList<string> strings);

        public abstract IList<BaseDataItem> GetChildItems();

        public abstract bool LoadFromBinary(BinaryReaderWriter stream);

        public abstract void SaveToBinary(BinaryReaderWriter stream);

        public virtual DataItemType GetDataItemType()
        {
            return DataItemType.Structure;
        }
    }

    /// <summary>
    /// An item holding one number: one text value, no children.
    /// </summary>
    public abstract class SimpleDataItem : BaseDataItem, IConvertible
    {
        public abstract double MinValue();
        public abstract double MaxValue();
        public abstract void FromString(string str);
        public abstract void FromDouble(double val);
        public abstract double ToDouble();

        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            return LoadFromStringList(strings, ref *index);
        }

        /// <summary>
        /// Takes strings[index] and moves on by one; false when the list is used up or the text is
        /// not a number of this item.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (strings == null || index < 0 || index >= strings.Count)
            {
                return false;
            }
            try
            {
                FromString(strings[index].Trim());
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            ++index;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            strings.Add(ToString());
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>();
        }

        #region IConvertible (Convert.ToDouble(item) and the like)
        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { return ToDouble() != 0; }
        byte IConvertible.ToByte(IFormatProvider provider) { return Convert.ToByte(ToDouble()); }
        char IConvertible.ToChar(IFormatProvider provider) { return Convert.ToChar((int)ToDouble()); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new InvalidCastException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { return Convert.ToDecimal(ToDouble()); }
        double IConvertible.ToDouble(IFormatProvider provider) { return ToDouble(); }
        short IConvertible.ToInt16(IFormatProvider provider) { return Convert.ToInt16(ToDouble()); }
        int IConvertible.ToInt32(IFormatProvider provider) { return Convert.ToInt32(ToDouble()); }
        long IConvertible.ToInt64(IFormatProvider provider) { return Convert.ToInt64(ToDouble()); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(ToDouble()); }
        float IConvertible.ToSingle(IFormatProvider provider) { return (float)ToDouble(); }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(); }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) { return Convert.ChangeType(ToDouble(), conversionType, provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(ToDouble()); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(ToDouble()); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(ToDouble()); }
        #endregion
    }

    /// <summary>
    /// A number kept raw (NotScaled in the subclasses) and shown as Value = raw / Scale.
    /// </summary>
    public abstract class ScaledDataItem : SimpleDataItem
    {
        public double Scale = 1.0;

        protected ScaledDataItem()
        {
        }

        protected ScaledDataItem(double scale)
        {
            Scale = scale;
        }

        public abstract double Value { get; set; }

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Double;
        }

        /// <summary>
        /// "R" keeps every digit, so the text reads back to the same raw value.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString("R");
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
    }

    /// <summary>
    /// Data of a message that carries no payload.
    /// </summary>
    public class EmptyData : BaseDataItem
    {
        public override int GetNativeSize() { return 0; }
        public override bool LoadFromStringList(IList<string> strings, ref int index) { return true; }
        public override void SaveToStringList(IList<string> strings) { }
        public override IList<BaseDataItem> GetChildItems() { return new List<BaseDataItem>(); }
        public override bool LoadFromBinary(BinaryReaderWriter stream) { return true; }
        public override void SaveToBinary(BinaryReaderWriter stream) { }
        public override DataItemType GetDataItemType() { return DataItemType.Empty; }
        public override bool Equals(object obj) { return obj is EmptyData; }
    }

    /// <summary>
    /// Data of a message whose payload has no fixed layout: the bytes that remain after the ids,
    /// one text value per byte.
    /// </summary>
    public class VariableData : BaseDataItem
    {
        public byte[] Value = new byte[0];

        public override int GetNativeSize() { return Value.Length; }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            byte* p = (byte*)native.ToPointer();
            for (int i = 0; i < Value.Length; ++i) Value[i] = p[i];
        }

        public override unsafe void ToNative(IntPtr native)
        {
            byte* p = (byte*)native.ToPointer();
            for (int i = 0; i < Value.Length; ++i) p[i] = Value[i];
        }

        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            List<byte> bytes = new List<byte>();
            for (; index < strings.Count; ++index)
            {
                byte b;
                if (!byte.TryParse(strings[index].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out b)) return false;
                bytes.Add(b);
            }
            Value = bytes.ToArray();
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            foreach (byte b in Value) strings.Add(b.ToString(CultureInfo.InvariantCulture));
        }

        public override IList<BaseDataItem> GetChildItems() { return new List<BaseDataItem>(); }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            Value = stream.ReadToEnd();
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            stream.Write(Value);
        }

        public override DataItemType GetDataItemType() { return DataItemType.Variable; }

        public override bool Equals(object obj)
        {
            VariableData that = obj as VariableData;
            if (that == null || that.Value.Length != Value.Length) return false;
            for (int i = 0; i < Value.Length; ++i) if (Value[i] != that.Value[i]) return false;
            return true;
        }
    }

    public partial class DataItemAttribute
    {
        public DataItemAttribute(string title) : this(title, "")
        {
        }
    }
}
