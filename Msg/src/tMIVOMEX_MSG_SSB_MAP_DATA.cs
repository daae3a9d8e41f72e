/*
 * Holds one packet of map data as a tree of typed fields and converts it between four forms: a
 * fixed 7228-byte native memory block, a flat list of strings, a binary stream and a list of child
 * items. Every conversion visits the same twelve fields in the same order, with the header values
 * first and the 100-slot points array last. Each step hands the work to that field's own type. The
 * native methods place each field at a fixed byte offset. The string and binary methods rely only
 * on call order, so loading must mirror saving exactly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// The native form is a 28-byte header followed by a fixed block of point records. None of the
    /// methods here read packetTotal, packetNum or numPoints when deciding what to copy; they are
    /// carried as plain values.
    /// </summary>
    [DataItemAttribute("Map Data", "")]
    public class tMIVOMEX_MSG_SSB_MAP_DATA : BaseDataItem
    {
        [DataItemAttribute("Packet Total", "Total number of packets.")]
        public tMIVOMEX_UINT8 packetTotal = new tMIVOMEX_UINT8();
        [DataItemAttribute("Packet Number", "Which packet it is among the")]
        public tMIVOMEX_UINT8 packetNum = new tMIVOMEX_UINT8();
        [DataItemAttribute("Number of Points", "Number of points in this message.")]
        public tMIVOMEX_UINT8 numPoints = new tMIVOMEX_UINT8();
        /// <summary>
        /// Four one-byte characters at offsets 3 to 6. The next field, session, starts at offset 7,
        /// so the native block leaves room for exactly four characters.
        /// </summary>
        [DataItemAttribute("City Name", "Name of the city.")]
        public ArrayType<tMIVOMEX_CHAR> cityName = new ArrayType<tMIVOMEX_CHAR>(4);
        [DataItemAttribute("Session", "session number.")]
        public tMIVOMEX_UINT8 session = new tMIVOMEX_UINT8();
        /// <summary>
        /// The four 32-bit bounds sit at offsets 8, 12, 16 and 20, four bytes apart. Offset 8 is on
        /// a four-byte boundary, directly after session's single byte.
        /// </summary>
        [DataItemAttribute("Min Lat", "")]
        public tMIVOMEX_INT32 minLat = new tMIVOMEX_INT32();
        [DataItemAttribute("Max Lat", "")]
        public tMIVOMEX_INT32 maxLat = new tMIVOMEX_INT32();
        [DataItemAttribute("Min Lon", "")]
        public tMIVOMEX_INT32 minLon = new tMIVOMEX_INT32();
        [DataItemAttribute("Max Lon", "")]
        public tMIVOMEX_INT32 maxLon = new tMIVOMEX_INT32();
        /// <summary>
        /// The two UTM minimums are 16-bit and occupy offsets 24 and 26, which ends the 28-byte
        /// header.
        /// </summary>
        [DataItemAttribute("Min UTM East", "")]
        public tMIVOMEX_INT16 minUTMeast = new tMIVOMEX_INT16();
        [DataItemAttribute("Min UTM North", "")]
        public tMIVOMEX_INT16 minUTMnorth = new tMIVOMEX_INT16();
        /// <summary>
        /// Always sized for 100 point records of 72 bytes each, 100 × 72 = 7200 bytes, whatever
        /// numPoints holds. This array is the bulk of the native size.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_MAP_DATA_POINT> points = new ArrayType<tMIVOMEX_MSG_SSB_MAP_DATA_POINT>(100);


        public tMIVOMEX_MSG_SSB_MAP_DATA() : base()
        {
        }


        /// <summary>
        /// Reads each field from native memory at its fixed offset from the start of the block. The
        /// offsets must agree with ToNative and GetNativeSize, and the block must cover all 7228
        /// bytes. fullNativeSize is forwarded unchanged to every child rather than reduced per
        /// field.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            packetTotal.FromNative(globalMemPtr1, fullNativeSize);
            // Casting to byte* makes the + 1 advance by one byte rather than by the size of a
            // wider element. Every offset below is therefore counted in bytes.
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 1);
            packetNum.FromNative(globalMemPtr2, fullNativeSize);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 2);
            numPoints.FromNative(globalMemPtr3, fullNativeSize);
            System.IntPtr globalMemPtr4 = new System.IntPtr((byte*)native.ToPointer() + 3);
            cityName.FromNative(globalMemPtr4, fullNativeSize);
            System.IntPtr globalMemPtr5 = new System.IntPtr((byte*)native.ToPointer() + 7);
            session.FromNative(globalMemPtr5, fullNativeSize);
            System.IntPtr globalMemPtr6 = new System.IntPtr((byte*)native.ToPointer() + 8);
            minLat.FromNative(globalMemPtr6, fullNativeSize);
            System.IntPtr globalMemPtr7 = new System.IntPtr((byte*)native.ToPointer() + 12);
            maxLat.FromNative(globalMemPtr7, fullNativeSize);
            System.IntPtr globalMemPtr8 = new System.IntPtr((byte*)native.ToPointer() + 16);
            minLon.FromNative(globalMemPtr8, fullNativeSize);
            System.IntPtr globalMemPtr9 = new System.IntPtr((byte*)native.ToPointer() + 20);
            maxLon.FromNative(globalMemPtr9, fullNativeSize);
            System.IntPtr globalMemPtr10 = new System.IntPtr((byte*)native.ToPointer() + 24);
            minUTMeast.FromNative(globalMemPtr10, fullNativeSize);
            System.IntPtr globalMemPtr11 = new System.IntPtr((byte*)native.ToPointer() + 26);
            minUTMnorth.FromNative(globalMemPtr11, fullNativeSize);
            // The points array starts right after the header at 28. 28 + 7200 = 7228, the value
            // GetNativeSize returns.
            System.IntPtr globalMemPtr12 = new System.IntPtr((byte*)native.ToPointer() + 28);
            points.FromNative(globalMemPtr12, fullNativeSize);
        }


        /// <summary>
        /// Mirror of FromNative, using the same fields at the same offsets. The header fields
        /// together cover bytes 0 to 27 with no gaps: 1+1+1+4+1+4×4+2+2 = 28.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr globalMemPtr1 = new System.IntPtr(native.ToPointer());
            packetTotal.ToNative(globalMemPtr1);
            System.IntPtr globalMemPtr2 = new System.IntPtr((byte*)native.ToPointer() + 1);
            packetNum.ToNative(globalMemPtr2);
            System.IntPtr globalMemPtr3 = new System.IntPtr((byte*)native.ToPointer() + 2);
            numPoints.ToNative(globalMemPtr3);
            System.IntPtr globalMemPtr4 = new System.IntPtr((byte*)native.ToPointer() + 3);
            cityName.ToNative(globalMemPtr4);
            System.IntPtr globalMemPtr5 = new System.IntPtr((byte*)native.ToPointer() + 7);
            session.ToNative(globalMemPtr5);
            System.IntPtr globalMemPtr6 = new System.IntPtr((byte*)native.ToPointer() + 8);
            minLat.ToNative(globalMemPtr6);
            System.IntPtr globalMemPtr7 = new System.IntPtr((byte*)native.ToPointer() + 12);
            maxLat.ToNative(globalMemPtr7);
            System.IntPtr globalMemPtr8 = new System.IntPtr((byte*)native.ToPointer() + 16);
            minLon.ToNative(globalMemPtr8);
            System.IntPtr globalMemPtr9 = new System.IntPtr((byte*)native.ToPointer() + 20);
            maxLon.ToNative(globalMemPtr9);
            System.IntPtr globalMemPtr10 = new System.IntPtr((byte*)native.ToPointer() + 24);
            minUTMeast.ToNative(globalMemPtr10);
            System.IntPtr globalMemPtr11 = new System.IntPtr((byte*)native.ToPointer() + 26);
            minUTMnorth.ToNative(globalMemPtr11);
            System.IntPtr globalMemPtr12 = new System.IntPtr((byte*)native.ToPointer() + 28);
            points.ToNative(globalMemPtr12);
        }


        /// <summary>
        /// A fixed constant, not computed: 28 header bytes plus 100 points × 72 bytes = 7228.
        /// Changing a field type or an array length here, or in the point or connection types,
        /// requires updating this value and the offsets together.
        /// </summary>
        public override int GetNativeSize()
        {
            return 7228;
        }


        /// <summary>
        /// Every field is handed the same *index cursor into strings, so the order here must match
        /// SaveToStringList. Returns false at the first field that fails: fields before it keep
        /// what they loaded, and fields after it are left untouched. The U1 marshalling gives
        /// native callers a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!packetTotal.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!packetNum.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!numPoints.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!cityName.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!session.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!minLat.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!maxLat.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!minLon.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!maxLon.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!minUTMeast.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!minUTMnorth.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!points.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Has each field write its strings in the same order LoadFromStringList reads them. This
        /// method does not clear the list first.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            packetTotal.SaveToStringList(strings);
            packetNum.SaveToStringList(strings);
            numPoints.SaveToStringList(strings);
            cityName.SaveToStringList(strings);
            session.SaveToStringList(strings);
            minLat.SaveToStringList(strings);
            maxLat.SaveToStringList(strings);
            minLon.SaveToStringList(strings);
            maxLon.SaveToStringList(strings);
            minUTMeast.SaveToStringList(strings);
            minUTMnorth.SaveToStringList(strings);
            points.SaveToStringList(strings);
        }


        /// <summary>
        /// True only when obj is this type or a derived one and all twelve fields compare equal.
        /// The check stops at the first mismatch. A null argument or an unrelated type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_MAP_DATA item = obj as tMIVOMEX_MSG_SSB_MAP_DATA;
            if (item == null)
            {
                return false;
            }
            if (!packetTotal.Equals(item.packetTotal))
            {
                return false;
            }
            if (!packetNum.Equals(item.packetNum))
            {
                return false;
            }
            if (!numPoints.Equals(item.numPoints))
            {
                return false;
            }
            if (!cityName.Equals(item.cityName))
            {
                return false;
            }
            if (!session.Equals(item.session))
            {
                return false;
            }
            if (!minLat.Equals(item.minLat))
            {
                return false;
            }
            if (!maxLat.Equals(item.maxLat))
            {
                return false;
            }
            if (!minLon.Equals(item.minLon))
            {
                return false;
            }
            if (!maxLon.Equals(item.maxLon))
            {
                return false;
            }
            if (!minUTMeast.Equals(item.minUTMeast))
            {
                return false;
            }
            if (!minUTMnorth.Equals(item.minUTMnorth))
            {
                return false;
            }
            if (!points.Equals(item.points))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds a new list on every call. The list holds the field objects themselves, not
        /// copies, in serialization order, so changing an item from the list changes this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childList = new List<BaseDataItem>();
            childList.Add(packetTotal);
            childList.Add(packetNum);
            childList.Add(numPoints);
            childList.Add(cityName);
            childList.Add(session);
            childList.Add(minLat);
            childList.Add(maxLat);
            childList.Add(minLon);
            childList.Add(maxLon);
            childList.Add(minUTMeast);
            childList.Add(minUTMnorth);
            childList.Add(points);
            return childList;
        }


        /// <summary>
        /// Reads the fields one after another from the stream with no offsets, so the order must
        /// match SaveToBinary. Returns false at the first field that fails, leaving the later
        /// fields untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!packetTotal.LoadFromBinary(stream))
            {
                return false;
            }
            if (!packetNum.LoadFromBinary(stream))
            {
                return false;
            }
            if (!numPoints.LoadFromBinary(stream))
            {
                return false;
            }
            if (!cityName.LoadFromBinary(stream))
            {
                return false;
            }
            if (!session.LoadFromBinary(stream))
            {
                return false;
            }
            if (!minLat.LoadFromBinary(stream))
            {
                return false;
            }
            if (!maxLat.LoadFromBinary(stream))
            {
                return false;
            }
            if (!minLon.LoadFromBinary(stream))
            {
                return false;
            }
            if (!maxLon.LoadFromBinary(stream))
            {
                return false;
            }
            if (!minUTMeast.LoadFromBinary(stream))
            {
                return false;
            }
            if (!minUTMnorth.LoadFromBinary(stream))
            {
                return false;
            }
            if (!points.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Writes the fields in the same order LoadFromBinary reads them, with the points array
        /// last as in the native layout.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            packetTotal.SaveToBinary(stream);
            packetNum.SaveToBinary(stream);
            numPoints.SaveToBinary(stream);
            cityName.SaveToBinary(stream);
            session.SaveToBinary(stream);
            minLat.SaveToBinary(stream);
            maxLat.SaveToBinary(stream);
            minLon.SaveToBinary(stream);
            maxLon.SaveToBinary(stream);
            minUTMeast.SaveToBinary(stream);
            minUTMnorth.SaveToBinary(stream);
            points.SaveToBinary(stream);
        }
    }
}
