/*
 * Maps a fixed block of same-typed items to and from native memory, a binary stream, a list of
 * text values and child views. ArrayType always allocates every slot up front, while the virtual
 * Count decides how many slots the binary and text forms and the child list use. ArrayTypeVariable
 * takes Count from a size field read before it, so that field must be loaded first. ArrayType2
 * keeps the same storage and adds row-major indexing.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// A fixed-size array of items. The native layout holds every element back to back; the
    /// binary and text forms hold the elements in order.
    /// </summary>
    public class ArrayType<T> : BaseDataItem where T : BaseDataItem, new()
    {
        protected T[] _items;

        public ArrayType(int count)
        {
            // Every slot is filled with a new T, so the element methods below never meet a null
            // slot unless the setter stores one.
            _items = new T[count];
            for (int i = 0; i < count; ++i) _items[i] = new T();
        }

        public int MaxCount
        {
            get { return _items.Length; }
        }

        /// <summary>
        /// The number of elements the binary and text forms carry.
        /// </summary>
        public virtual int Count
        {
            get { return _items.Length; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        /// <summary>
        /// Offsets use the size of element 0 for every element, so all elements are taken to share
        /// one native size; an empty array gives size 0.
        /// </summary>
        private int ElementNativeSize()
        {
            return _items.Length == 0 ? 0 : _items[0].GetNativeSize();
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            int size = ElementNativeSize();
            for (int i = 0; i < _items.Length; ++i)
            {
                // Element i sits at i times the element size; with 4-byte elements, element 3
                // starts at byte 12.
                _items[i].FromNative(new IntPtr((byte*)native.ToPointer() + i * size), fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            int size = ElementNativeSize();
            for (int i = 0; i < _items.Length; ++i)
            {
                _items[i].ToNative(new IntPtr((byte*)native.ToPointer() + i * size));
            }
        }

        public override int GetNativeSize()
        {
            return ElementNativeSize() * _items.Length;
        }

        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            // A Count that is negative or above the slot count makes the load fail before any
            // element is read.
            int count = Count;
            if (count < 0 || count > _items.Length) return false;
            for (int i = 0; i < count; ++i)
            {
                if (!_items[i].LoadFromStringList(strings, ref index)) return false;
            }
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            // Saving clamps instead of failing, so an oversized Count writes only the allocated
            // slots.
            int count = Math.Min(Count, _items.Length);
            for (int i = 0; i < count; ++i) _items[i].SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            ArrayType<T> that = obj as ArrayType<T>;
            // The fixed-size form compares every slot, including any beyond Count.
            if (that == null || that._items.Length != _items.Length) return false;
            for (int i = 0; i < _items.Length; ++i)
            {
                if (!_items[i].Equals(that._items[i])) return false;
            }
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            int count = Math.Min(Count, _items.Length);
            for (int i = 0; i < count; ++i) children.Add(_items[i]);
            return children;
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            int count = Count;
            if (count < 0 || count > _items.Length) return false;
            for (int i = 0; i < count; ++i)
            {
                if (!_items[i].LoadFromBinary(stream)) return false;
            }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            int count = Math.Min(Count, _items.Length);
            for (int i = 0; i < count; ++i) _items[i].SaveToBinary(stream);
        }

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Array;
        }
    }

    /// <summary>
    /// An array of at most MaxCount elements whose binary and text forms carry as many elements as
    /// the SizeProvider item (a field read before it) holds. The native layout keeps all MaxCount.
    /// </summary>
    public class ArrayTypeVariable<T> : ArrayType<T>, IArrayTypeVariable where T : BaseDataItem, new()
    {
        public SimpleDataItem SizeProvider { get; set; }

        public ArrayTypeVariable(int maxCount, SimpleDataItem sizeProvider) : base(maxCount)
        {
            SizeProvider = sizeProvider;
        }

        public override int Count
        {
            // The size field's value is truncated to int; with no size field the forms carry zero
            // elements.
            get { return SizeProvider == null ? 0 : (int)SizeProvider.ToDouble(); }
        }

        public int GetMaxCount()
        {
            return MaxCount;
        }

        public override bool Equals(object obj)
        {
            ArrayTypeVariable<T> that = obj as ArrayTypeVariable<T>;
            // Only the first Count elements are compared once both counts match, so stale slots
            // past Count do not affect equality.
            if (that == null || that.Count != Count) return false;
            for (int i = 0; i < Math.Min(Count, MaxCount); ++i)
            {
                if (!_items[i].Equals(that._items[i])) return false;
            }
            return true;
        }

        public override DataItemType GetDataItemType()
        {
            return DataItemType.ArrayVariable;
        }
    }

    /// <summary>
    /// A rows x cols array kept row after row.
    /// </summary>
    public class ArrayType2<T> : ArrayType<T> where T : BaseDataItem, new()
    {
        public readonly int Rows;
        public readonly int Cols;

        /// <summary>
        /// All rows * cols elements live in the one base array, so native size and Count cover the
        /// whole grid.
        /// </summary>
        public ArrayType2(int rows, int cols) : base(rows * cols)
        {
            Rows = rows;
            Cols = cols;
        }

        public T this[int row, int col]
        {
            // Row-major offset: with 3 columns, element [1, 2] is slot 1 * 3 + 2 = 5.
            get { return _items[row * Cols + col]; }
        }

        public override DataItemType GetDataItemType()
        {
            return DataItemType.Array2;
        }
    }
}
