using System;
using System.Collections.Generic;
using System.Globalization;

namespace Msg
{
    /// <summary>
    /// An item holding one member of an enum. The native layout is a 4-byte C enum; on the wire
    /// it takes one byte. Its text is the number; a member name is accepted when read.
    /// </summary>
    public abstract class BaseEnumType : SimpleDataItem
    {
        public abstract Type GetValueType();
        public abstract int ToInt();
        public abstract void FromInt(int val);
        public abstract int[] GetAllowedValues();

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Enum;
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            FromInt(*(int*)native.ToPointer());
        }

        public override unsafe void ToNative(IntPtr native)
        {
            *(int*)native.ToPointer() = ToInt();
        }

        public override int GetNativeSize()
        {
            return 4;
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            byte value = 0;
            if (!stream.Read(ref value)) return false;
            FromInt(value);
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            stream.Write((byte)ToInt());
        }

        public override string ToString()
        {
            return ToInt().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Takes a number ("3") or a member name ("USR_PARITY_EVEN").
        /// </summary>
        public override void FromString(string str)
        {
            int value;
            if (int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                FromInt(value);
                return;
            }
            try
            {
                FromInt(Convert.ToInt32(Enum.Parse(GetValueType(), str.Trim())));
            }
            catch (ArgumentException)
            {
                throw new FormatException("Not a member of " + GetValueType().Name + ": " + str);
            }
        }

        public override void FromDouble(double val)
        {
            FromInt((int)val);
        }

        public override double ToDouble()
        {
            return ToInt();
        }

        public override bool Equals(object obj)
        {
            BaseEnumType that = obj as BaseEnumType;
            return that != null && that.GetType() == GetType() && that.ToInt() == ToInt();
        }
    }

    /// <summary>
    /// An item that holds one of several items, chosen by the value of a type provider field read
    /// before it. Every form is that of the active item.
    /// </summary>
    public abstract class BaseUnionType : BaseDataItem
    {
        protected SimpleDataItem TypeProvider;

        protected BaseUnionType(SimpleDataItem typeProvider)
        {
            TypeProvider = typeProvider;
        }

        public int TypeValue
        {
            get { return (int)TypeProvider.ToDouble(); }
        }

        public abstract BaseDataItem GetActiveItem();
        public abstract int[] GetAllowedTypeValues();

        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            GetActiveItem().FromNative(native, fullNativeSize);
        }

        public override void ToNative(IntPtr native)
        {
            GetActiveItem().ToNative(native);
        }

        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (Array.IndexOf(GetAllowedTypeValues(), TypeValue) < 0) return false;
            return GetActiveItem().LoadFromStringList(strings, ref index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            GetActiveItem().SaveToStringList(strings);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem> { GetActiveItem() };
        }

        /// <summary>
        /// False, rather than an exception, when the type provider names no item.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (Array.IndexOf(GetAllowedTypeValues(), TypeValue) < 0) return false;
            return GetActiveItem().LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            GetActiveItem().SaveToBinary(stream);
        }

        public override bool Equals(object obj)
        {
            BaseUnionType that = obj as BaseUnionType;
            return that != null && that.GetType() == GetType() && that.TypeValue == TypeValue
                && GetActiveItem().Equals(that.GetActiveItem());
        }

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Union;
        }
    }
}
