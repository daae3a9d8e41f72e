/*
 * Describes one connection record inside a map point: a 32-bit id followed by two one-byte road
 * values, 8 bytes in native form. Its methods convert these three fields to and from native
 * memory, string lists and binary streams, always in the order con, roadClass, roadWidth. The
 * loaders stop at the first field that fails.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("Map Data", "")]
    public class tMIVOMEX_MSG_SSB_MAP_DATA_CON : BaseDataItem
    {
        [DataItemAttribute("Connection ID", "Connection ID.")]
        public tMIVOMEX_UINT32 con = new tMIVOMEX_UINT32();
        [DataItemAttribute("Road Class", "Road class.")]
        public tMIVOMEX_UINT8 roadClass = new tMIVOMEX_UINT8();
        [DataItemAttribute("Road Width", "Road width.")]
        public tMIVOMEX_UINT8 roadWidth = new tMIVOMEX_UINT8();


        public tMIVOMEX_MSG_SSB_MAP_DATA_CON() : base()
        {
        }


        /// <summary>
        /// con takes bytes 0 to 3, roadClass byte 4 and roadWidth byte 5.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            con.FromNative(globalMemPtr1, fullNativeSize);
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 4);
            roadClass.FromNative(globalMemPtr2, fullNativeSize);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 5);
            roadWidth.FromNative(globalMemPtr3, fullNativeSize);
        }


        /// <summary>
        /// Writes at the same offsets FromNative reads. Bytes 6 and 7 belong to no field and are
        /// not written here.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            con.ToNative(globalMemPtr1);
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 4);
            roadClass.ToNative(globalMemPtr2);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 5);
            roadWidth.ToNative(globalMemPtr3);
        }


        /// <summary>
        /// Six bytes of fields padded to 8. This keeps each record in a point's cons array on a
        /// four-byte boundary for its 32-bit id: 7 records × 8 = 56 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }


        /// <summary>
        /// The fields share the *index cursor, so they must be read in the order SaveToStringList
        /// wrote them. Returns false at the first failure and leaves the later fields unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!con.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!roadClass.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!roadWidth.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }


        public override void SaveToStringList(IList<string> strings)
        {
            con.SaveToStringList(strings);
            roadClass.SaveToStringList(strings);
            roadWidth.SaveToStringList(strings);
        }


        /// <summary>
        /// True only when obj is this type or a derived one and all three fields match. A null
        /// argument or an unrelated type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_MAP_DATA_CON item = obj as tMIVOMEX_MSG_SSB_MAP_DATA_CON;
            if (item == null)
            {
                return false;
            }
            if (!con.Equals(item.con))
            {
                return false;
            }
            if (!roadClass.Equals(item.roadClass))
            {
                return false;
            }
            if (!roadWidth.Equals(item.roadWidth))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns a new list holding the live field objects, not copies, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childList = new List<BaseDataItem>();
            childList.Add(con);
            childList.Add(roadClass);
            childList.Add(roadWidth);
            return childList;
        }


        /// <summary>
        /// Reads in the same order SaveToBinary writes. Stops with false at the first field that
        /// fails to load.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!con.LoadFromBinary(stream))
            {
                return false;
            }
            if (!roadClass.LoadFromBinary(stream))
            {
                return false;
            }
            if (!roadWidth.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            con.SaveToBinary(stream);
            roadClass.SaveToBinary(stream);
            roadWidth.SaveToBinary(stream);
        }
    }
}
