/*
 * Describes one map point: an id, a UTM northing and easting, a connection count and a fixed array
 * of seven connection records. It is the element type of the map data message's points array and
 * itself contains connection records, so each conversion recurses one level further down. The
 * native form is 72 bytes with fixed offsets. The string and binary forms depend only on field
 * order, which every method keeps as pointID, utmNorth, utmEast, numCons, cons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("Map Data", "")]
    public class tMIVOMEX_MSG_SSB_MAP_DATA_POINT : BaseDataItem
    {
        [DataItemAttribute("Point ID", "Point ID.")]
        public tMIVOMEX_UINT32 pointID = new tMIVOMEX_UINT32();
        [DataItemAttribute("UTM North", "utm northing.")]
        public tMIVOMEX_INT32 utmNorth = new tMIVOMEX_INT32();
        [DataItemAttribute("UTM East", "utm easting.")]
        public tMIVOMEX_INT32 utmEast = new tMIVOMEX_INT32();
        /// <summary>
        /// One byte at offset 12. The methods here pass all seven cons slots on without consulting
        /// this value.
        /// </summary>
        [DataItemAttribute("Number of Connections", "Number of connections.")]
        public tMIVOMEX_UINT8 numCons = new tMIVOMEX_UINT8();
        /// <summary>
        /// Always seven slots of 8 bytes each, 56 bytes in native form.
        /// </summary>
        [DataItemAttribute("", "Connections to intersection points")]
        public ArrayType<tMIVOMEX_MSG_SSB_MAP_DATA_CON> cons = new ArrayType<tMIVOMEX_MSG_SSB_MAP_DATA_CON>(7);


        public tMIVOMEX_MSG_SSB_MAP_DATA_POINT() : base()
        {
        }


        /// <summary>
        /// numCons is a single byte at offset 12, yet cons starts at 16. Bytes 13 to 15 belong to
        /// no field, which places the array on a four-byte boundary for its 32-bit connection ids.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            pointID.FromNative(globalMemPtr1, fullNativeSize);
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 4);
            utmNorth.FromNative(globalMemPtr2, fullNativeSize);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 8);
            utmEast.FromNative(globalMemPtr3, fullNativeSize);
            System.IntPtr globalMemPtr4 = new System.IntPtr((byte*)native.ToPointer() + 12);
            numCons.FromNative(globalMemPtr4, fullNativeSize);
            System.IntPtr globalMemPtr5 = new System.IntPtr((byte*)native.ToPointer() + 16);
            cons.FromNative(globalMemPtr5, fullNativeSize);
        }


        /// <summary>
        /// Mirror of FromNative, using the same offsets. Bytes 13 to 15 are not written by any
        /// field.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            pointID.ToNative(globalMemPtr1);
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 4);
            utmNorth.ToNative(globalMemPtr2);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 8);
            utmEast.ToNative(globalMemPtr3);
            System.IntPtr globalMemPtr4 = new System.IntPtr((byte*)native.ToPointer() + 12);
            numCons.ToNative(globalMemPtr4);
            System.IntPtr globalMemPtr5 = new System.IntPtr((byte*)native.ToPointer() + 16);
            cons.ToNative(globalMemPtr5);
        }


        /// <summary>
        /// 16 bytes before the array plus 7 × 8 = 56 gives 72. The map data message multiplies this
        /// by its 100 slots for 7200 bytes, so a change here must be matched there.
        /// </summary>
        public override int GetNativeSize()
        {
            return 72;
        }


        /// <summary>
        /// All fields advance the shared *index cursor, so this order must match SaveToStringList.
        /// The nested cons array reads its records in turn. Returns false at the first failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!pointID.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!utmNorth.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!utmEast.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!numCons.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!cons.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Writes pointID, the coordinates, numCons and then every connection record, matching the
        /// load order.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            pointID.SaveToStringList(strings);
            utmNorth.SaveToStringList(strings);
            utmEast.SaveToStringList(strings);
            numCons.SaveToStringList(strings);
            cons.SaveToStringList(strings);
        }


        /// <summary>
        /// True only when obj is this type or a derived one and every field, including all seven
        /// connection records, compares equal. A null argument gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_MAP_DATA_POINT item = obj as tMIVOMEX_MSG_SSB_MAP_DATA_POINT;
            if (item == null)
            {
                return false;
            }
            if (!pointID.Equals(item.pointID))
            {
                return false;
            }
            if (!utmNorth.Equals(item.utmNorth))
            {
                return false;
            }
            if (!utmEast.Equals(item.utmEast))
            {
                return false;
            }
            if (!numCons.Equals(item.numCons))
            {
                return false;
            }
            if (!cons.Equals(item.cons))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns a new list holding the live field objects. Edits made through it change this
        /// point.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childList = new List<BaseDataItem>();
            childList.Add(pointID);
            childList.Add(utmNorth);
            childList.Add(utmEast);
            childList.Add(numCons);
            childList.Add(cons);
            return childList;
        }


        /// <summary>
        /// Reads sequentially in the same order SaveToBinary writes. A failure in any field,
        /// including inside the cons array, returns false and skips the remaining fields.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!pointID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utmNorth.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utmEast.LoadFromBinary(stream))
            {
                return false;
            }
            if (!numCons.LoadFromBinary(stream))
            {
                return false;
            }
            if (!cons.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Writes the fields in load order, with the connection records last as in the native
        /// layout.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            pointID.SaveToBinary(stream);
            utmNorth.SaveToBinary(stream);
            utmEast.SaveToBinary(stream);
            numCons.SaveToBinary(stream);
            cons.SaveToBinary(stream);
        }
    }
}
