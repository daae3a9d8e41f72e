/*
 * Defines four fixed-layout message records that move between an unmanaged byte buffer, an ordered
 * list of strings and a binary stream. Each record keeps its fields as child data items and
 * converts itself by handing each step to those children in one fixed order. FromNative and
 * ToNative place each child at a hard-coded byte offset, while the string-list and binary routines
 * walk the children one after another with no offsets. GetNativeSize has to agree with those
 * offsets so callers can size native buffers, and GetChildItems lists the children in the same
 * order. The extended configuration record nests two basic configuration records through an array
 * item, so its conversions recurse into them.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    #region tMIVOMEX_MSG_SSB_SIF_SET_CONFIG
    /// <summary>
    /// Seven one-byte settings packed back to back with no padding, from operation_mode at byte 0
    /// to cgee_max_days at byte 6, for a native size of 7.
    /// </summary>
    [DataItem("SIF_SET_CONFIG", "")]
    public class tMIVOMEX_MSG_SSB_SIF_SET_CONFIG : BaseDataItem
    {
        /// <summary>
        /// Mode 
        /// </summary>
        [DataItem("Mode", "")]
        public tMIVOMEX_UINT8 operation_mode = new tMIVOMEX_UINT8();

        /// <summary>
        /// MIVOMEX Storage File Format 
        /// </summary>
        [DataItem("Storage File Format", "")]
        public tMIVOMEX_UINT8 file_format = new tMIVOMEX_UINT8();

        /// <summary>
        /// GPS Time Source 
        /// </summary>
        [DataItem("Ext GPS Time Source", "")]
        public tMIVOMEX_UINT8 ext_gps_time_src = new tMIVOMEX_UINT8();

        /// <summary>
        /// Method of input of cgee to Messaging Software 
        /// </summary>
        [DataItem("CGEE Input Method", "")]
        public tMIVOMEX_UINT8 cgee_input_method = new tMIVOMEX_UINT8();

        /// <summary>
        /// Method of input of sgee to Messaging Software 
        /// </summary>
        [DataItem("SGEE Input Method", "")]
        public tMIVOMEX_UINT8 sgee_input_method = new tMIVOMEX_UINT8();

        /// <summary>
        /// Specifies total number of days for which SGEE data is being uploaded. 
        /// </summary>
        [DataItem("SGEE Max Days", "Default:0, SGEE Max days will be initialised to Maximum supported SGEE Days")]
        public tMIVOMEX_UINT8 sgee_max_days = new tMIVOMEX_UINT8();

        /// <summary>
        /// Specifies total number of days for which CGEE data is being provided (Currently NA). 
        /// </summary>
        [DataItem("CGEE Max Days", "Default:0, CGEE Max days will be initialised to Maximum supported 3 Days")]
        public tMIVOMEX_UINT8 cgee_max_days = new tMIVOMEX_UINT8();

        /// <summary>
        /// The field initializers already create every child item, so a new instance can be loaded
        /// or converted at once; the constructor adds nothing.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_SET_CONFIG()
        {
        }

        /// <summary>
        /// Reads each child from the native buffer at its fixed offset, one byte apart, so the
        /// pointer must reach at least 7 readable bytes. The whole-buffer size is passed to every
        /// child unchanged rather than narrowed to the field's own width.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offset 0: the first field starts at the buffer base, so this pointer is the same
            // address as native.
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)operation_mode).FromNative(pTemp, fullNativeSize);
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 1);
            ((tMIVOMEX_UINT8)file_format).FromNative(pTemp1, fullNativeSize);
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 2);
            ((tMIVOMEX_UINT8)ext_gps_time_src).FromNative(pTemp2, fullNativeSize);
            IntPtr pTemp3 = new IntPtr((byte*)native.ToPointer() + 3);
            ((tMIVOMEX_UINT8)cgee_input_method).FromNative(pTemp3, fullNativeSize);
            IntPtr pTemp4 = new IntPtr((byte*)native.ToPointer() + 4);
            ((tMIVOMEX_UINT8)sgee_input_method).FromNative(pTemp4, fullNativeSize);
            IntPtr pTemp5 = new IntPtr((byte*)native.ToPointer() + 5);
            ((tMIVOMEX_UINT8)sgee_max_days).FromNative(pTemp5, fullNativeSize);
            IntPtr pTemp6 = new IntPtr((byte*)native.ToPointer() + 6);
            ((tMIVOMEX_UINT8)cgee_max_days).FromNative(pTemp6, fullNativeSize);
        }

        /// <summary>
        /// Mirrors FromNative by writing each child at the same offsets, 0 to 6, so the destination
        /// must hold at least GetNativeSize bytes. If an offset changes here but not in FromNative,
        /// a round trip would swap or lose fields.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)operation_mode).ToNative(pTemp);
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 1);
            ((tMIVOMEX_UINT8)file_format).ToNative(pTemp1);
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 2);
            ((tMIVOMEX_UINT8)ext_gps_time_src).ToNative(pTemp2);
            IntPtr pTemp3 = new IntPtr((byte*)native.ToPointer() + 3);
            ((tMIVOMEX_UINT8)cgee_input_method).ToNative(pTemp3);
            IntPtr pTemp4 = new IntPtr((byte*)native.ToPointer() + 4);
            ((tMIVOMEX_UINT8)sgee_input_method).ToNative(pTemp4);
            IntPtr pTemp5 = new IntPtr((byte*)native.ToPointer() + 5);
            ((tMIVOMEX_UINT8)sgee_max_days).ToNative(pTemp5);
            IntPtr pTemp6 = new IntPtr((byte*)native.ToPointer() + 6);
            ((tMIVOMEX_UINT8)cgee_max_days).ToNative(pTemp6);
        }

        /// <summary>
        /// Seven UINT8 fields of one byte each give 7, which is the last offset (6) plus that
        /// field's width (1).
        /// </summary>
        public override int GetNativeSize()
        {
            return 7 * sizeof(byte);
        }

        /// <summary>
        /// Loads the children in declaration order, and all of them share one index pointer, so the
        /// position a child leaves there is where the next child starts. The first child that fails
        /// stops the load and returns false, so earlier fields are already updated and later ones
        /// keep their old values.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)operation_mode).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)file_format).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)ext_gps_time_src).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)cgee_input_method).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)sgee_input_method).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)sgee_max_days).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)cgee_max_days).LoadFromStringList(strings, index)) { return false;  };
            return true;
        }

        /// <summary>
        /// Appends the children in the same order LoadFromStringList reads them, so a saved list
        /// loads back field for field.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)operation_mode).SaveToStringList(strings) ;
            ((SimpleDataItem)file_format).SaveToStringList(strings) ;
            ((SimpleDataItem)ext_gps_time_src).SaveToStringList(strings) ;
            ((SimpleDataItem)cgee_input_method).SaveToStringList(strings) ;
            ((SimpleDataItem)sgee_input_method).SaveToStringList(strings) ;
            ((SimpleDataItem)sgee_max_days).SaveToStringList(strings) ;
            ((SimpleDataItem)cgee_max_days).SaveToStringList(strings) ;
        }

        /// <summary>
        /// Compares field by field. A null argument or an object of another type makes the as cast
        /// yield null, so the result is false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_SET_CONFIG other = obj as tMIVOMEX_MSG_SSB_SIF_SET_CONFIG;
            if (other == null) return false;
            if (!operation_mode.Equals(other.operation_mode)) { return false; };
            if (!file_format.Equals(other.file_format)) { return false; };
            if (!ext_gps_time_src.Equals(other.ext_gps_time_src)) { return false; };
            if (!cgee_input_method.Equals(other.cgee_input_method)) { return false; };
            if (!sgee_input_method.Equals(other.sgee_input_method)) { return false; };
            if (!sgee_max_days.Equals(other.sgee_max_days)) { return false; };
            if (!cgee_max_days.Equals(other.cgee_max_days)) { return false; };
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, in serialization order. The entries are the live field
        /// objects, so a change made through the list reaches this record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(operation_mode);
            ret.Add(file_format);
            ret.Add(ext_gps_time_src);
            ret.Add(cgee_input_method);
            ret.Add(sgee_input_method);
            ret.Add(sgee_max_days);
            ret.Add(cgee_max_days);
            return ret;
        }

        /// <summary>
        /// Reads the stream in field order with no offsets, so the stream layout is just the fields
        /// one after another. It returns false at the first child that fails, and the stream is
        /// left wherever that child stopped.
        /// </summary>
        public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!operation_mode.LoadFromBinary(stream)) { return false;  };
            if (!file_format.LoadFromBinary(stream)) { return false;  };
            if (!ext_gps_time_src.LoadFromBinary(stream)) { return false;  };
            if (!cgee_input_method.LoadFromBinary(stream)) { return false;  };
            if (!sgee_input_method.LoadFromBinary(stream)) { return false;  };
            if (!sgee_max_days.LoadFromBinary(stream)) { return false;  };
            if (!cgee_max_days.LoadFromBinary(stream)) { return false;  };
            return true;
        }

        /// <summary>
        /// Writes the fields in the same order LoadFromBinary reads them, so the two methods stay
        /// symmetric.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            operation_mode.SaveToBinary(stream) ;
            file_format.SaveToBinary(stream) ;
            ext_gps_time_src.SaveToBinary(stream) ;
            cgee_input_method.SaveToBinary(stream) ;
            sgee_input_method.SaveToBinary(stream) ;
            sgee_max_days.SaveToBinary(stream) ;
            cgee_max_days.SaveToBinary(stream) ;
        }
    }
    #endregion

    #region tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT
    /// <summary>
    /// Holds a 32-bit nav system mask, then two embedded SIF_SET_CONFIG records in an ArrayType of
    /// length 2, then a 32-bit reserved word. Only the mask carries a DataItem label.
    /// </summary>
    [DataItem("SIF_SET_CONFIG_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT : BaseDataItem
    {
        /// <summary>
        /// Nav system mask 
        /// </summary>
        [DataItem("Nav_system_mask", "")]
        public tMIVOMEX_UINT32 nav_system_mask = new tMIVOMEX_UINT32();

        /// <summary>
        /// Created with a length argument of 2. In the native layout this array fills bytes 4
        /// through 19.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_SIF_SET_CONFIG> ssbMsg = new ArrayType<tMIVOMEX_MSG_SSB_SIF_SET_CONFIG>(2);

        /// <summary>
        /// reserved for future use
        /// </summary>
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT()
        {
        }

        /// <summary>
        /// Offsets are: mask at 0, array at 4, reserved at 20. The array region from 4 to 19 is 16
        /// bytes, eight per nested record, which is one byte more than the 7 a nested record's own
        /// GetNativeSize returns.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32)nav_system_mask).FromNative(pTemp, fullNativeSize);
            // The array starts right after the 4-byte mask.
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.FromNative(pTemp1, fullNativeSize);
            // The 4 bytes of mask plus the 16-byte array region put reserved at offset 20.
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 20);
            ((tMIVOMEX_UINT32)reserved).FromNative(pTemp2, fullNativeSize);
        }

        /// <summary>
        /// Writes the three regions at the same offsets FromNative reads them from, so the buffer
        /// must span the full 24 bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32)nav_system_mask).ToNative(pTemp);
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.ToNative(pTemp1);
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 20);
            ((tMIVOMEX_UINT32)reserved).ToNative(pTemp2);
        }

        public override int GetNativeSize()
        {
            // Two 4-byte words (mask and reserved) plus two 8-byte array slots give 8 + 16 = 24,
            // which ends exactly where reserved ends (offset 20 plus 4 bytes).
            return 2 * sizeof(uint) + 2 * (8 * sizeof(byte));
        }

        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)nav_system_mask).LoadFromStringList(strings, index)) { return false;  };
            // The array item reads its entries from the same list and index pointer, between the
            // mask entry and the reserved entry.
            if (!ssbMsg.LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)reserved).LoadFromStringList(strings, index)) { return false;  };
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)nav_system_mask).SaveToStringList(strings) ;
            // The array's entries go between the mask and reserved entries, matching the order
            // LoadFromStringList expects.
            ssbMsg.SaveToStringList(strings) ;
            ((SimpleDataItem)reserved).SaveToStringList(strings) ;
        }

        public override bool Equals(object obj)
        {
            // Same cast-then-compare pattern as the basic record. The array is compared through
            // ArrayType's own Equals.
            tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT other = obj as tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT;
            if (other == null) return false;
            if (!nav_system_mask.Equals(other.nav_system_mask)) { return false; };
            if (!ssbMsg.Equals(other.ssbMsg)) { return false; };
            if (!reserved.Equals(other.reserved)) { return false; };
            return true;
        }

        /// <summary>
        /// Exposes the array as a single child rather than as its two nested records.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(nav_system_mask);
            ret.Add(ssbMsg);
            ret.Add(reserved);
            return ret;
        }

        /// <summary>
        /// The binary form has no gap between the array and reserved, unlike the native form,
        /// because the binary form only chains the children's own reads.
        /// </summary>
        public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system_mask.LoadFromBinary(stream)) { return false;  };
            if (!ssbMsg.LoadFromBinary(stream)) { return false;  };
            if (!reserved.LoadFromBinary(stream)) { return false;  };
            return true;
        }

        /// <summary>
        /// Writes the mask, the array, then reserved, matching the read order in LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system_mask.SaveToBinary(stream) ;
            ssbMsg.SaveToBinary(stream) ;
            reserved.SaveToBinary(stream) ;
        }
    }
    #endregion

    #region tMIVOMEX_MSG_SSB_DR_POLL_VALID
    /// <summary>
    /// A one-byte record whose only field, reserved, sits at native offset 0.
    /// </summary>
    [DataItem("Poll DR Valid", "")]
    public class tMIVOMEX_MSG_SSB_DR_POLL_VALID : BaseDataItem
    {
        /// <summary>
        /// reserved for future use
        /// </summary>
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_DR_POLL_VALID()
        {
        }

        /// <summary>
        /// The single field is at the buffer base, so the buffer needs at least one byte.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)reserved).FromNative(pTemp, fullNativeSize);
        }

        /// <summary>
        /// Writes the one field at the base address, the reverse of FromNative.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)reserved).ToNative(pTemp);
        }

        public override int GetNativeSize()
        {
            // One UINT8 field gives a native size of 1.
            return 1 * sizeof(byte);
        }

        /// <summary>
        /// The result is exactly the result of the single child's load.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)reserved).LoadFromStringList(strings, index)) { return false;  };
            return true;
        }

        /// <summary>
        /// Writes the single child entry, the one that LoadFromStringList reads back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)reserved).SaveToStringList(strings) ;
        }

        /// <summary>
        /// With only one field, the records are equal exactly when their reserved values compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DR_POLL_VALID other = obj as tMIVOMEX_MSG_SSB_DR_POLL_VALID;
            if (other == null) return false;
            if (!reserved.Equals(other.reserved)) { return false; };
            return true;
        }

        /// <summary>
        /// Returns a new one-element list holding the live field.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(reserved);
            return ret;
        }

        /// <summary>
        /// Consumes only what the single child reads from the stream.
        /// </summary>
        public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!reserved.LoadFromBinary(stream)) { return false;  };
            return true;
        }

        /// <summary>
        /// Writes just the single child, matching LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream) ;
        }
    }
    #endregion

    #region tMIVOMEX_MSG_SSB_DL_REC1
    /// <summary>
    /// A 20-byte record holding a timestamp (year, month, day, hour, minute, second), then lat, lon
    /// and crc32 as 32-bit values. The 16-bit fields sit at offsets 0 and 6 and the 32-bit fields
    /// at 8, 12 and 16, so every field lands on a multiple of its own width without padding.
    /// </summary>
    [DataItem("Flash Data Log Record", "")]
    public class tMIVOMEX_MSG_SSB_DL_REC1 : BaseDataItem
    {
        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Year", "")]
        public tMIVOMEX_UINT16 utcYr = new tMIVOMEX_UINT16();

        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Month", "")]
        public tMIVOMEX_UINT8 utcMth = new tMIVOMEX_UINT8();

        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Day", "")]
        public tMIVOMEX_UINT8 utcDay = new tMIVOMEX_UINT8();

        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Hour", "")]
        public tMIVOMEX_UINT8 utcHr = new tMIVOMEX_UINT8();

        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Min", "")]
        public tMIVOMEX_UINT8 utcMin = new tMIVOMEX_UINT8();

        /// <summary>
        /// time stamp
        /// </summary>
        [DataItem("UTC Sec", "")]
        public tMIVOMEX_UINT16 utcSec = new tMIVOMEX_UINT16();

        /// <summary>
        /// fix latitude
        /// </summary>
        [DataItem("Latitude", "")]
        public tMIVOMEX_UINT32 lat = new tMIVOMEX_UINT32();

        /// <summary>
        /// fix longitude
        /// </summary>
        [DataItem("Longitude", "")]
        public tMIVOMEX_UINT32 lon = new tMIVOMEX_UINT32();

        /// <summary>
        /// CRC
        /// </summary>
        [DataItem("Altitude", "")]
        public tMIVOMEX_UINT32 crc32 = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_DL_REC1()
        {
        }

        /// <summary>
        /// Offsets grow by each field's width: 0 (2 bytes), then 2, 3, 4 and 5 (1 byte each), then
        /// 6 (2 bytes), then 8, 12 and 16 (4 bytes each). The buffer must therefore hold at least
        /// 20 bytes.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT16)utcYr).FromNative(pTemp, fullNativeSize);
            // utcYr takes two bytes, so utcMth starts at 2.
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 2);
            ((tMIVOMEX_UINT8)utcMth).FromNative(pTemp1, fullNativeSize);
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 3);
            ((tMIVOMEX_UINT8)utcDay).FromNative(pTemp2, fullNativeSize);
            IntPtr pTemp3 = new IntPtr((byte*)native.ToPointer() + 4);
            ((tMIVOMEX_UINT8)utcHr).FromNative(pTemp3, fullNativeSize);
            IntPtr pTemp4 = new IntPtr((byte*)native.ToPointer() + 5);
            ((tMIVOMEX_UINT8)utcMin).FromNative(pTemp4, fullNativeSize);
            // utcSec is 16-bit and follows the four single-byte fields that end at byte 5.
            IntPtr pTemp5 = new IntPtr((byte*)native.ToPointer() + 6);
            ((tMIVOMEX_UINT16)utcSec).FromNative(pTemp5, fullNativeSize);
            // utcSec fills bytes 6 and 7, so lat starts at 8.
            IntPtr pTemp6 = new IntPtr((byte*)native.ToPointer() + 8);
            ((tMIVOMEX_UINT32)lat).FromNative(pTemp6, fullNativeSize);
            IntPtr pTemp7 = new IntPtr((byte*)native.ToPointer() + 12);
            ((tMIVOMEX_UINT32)lon).FromNative(pTemp7, fullNativeSize);
            // lon fills bytes 12 to 15, so crc32 starts at 16 and fills the last four bytes.
            IntPtr pTemp8 = new IntPtr((byte*)native.ToPointer() + 16);
            ((tMIVOMEX_UINT32)crc32).FromNative(pTemp8, fullNativeSize);
        }

        /// <summary>
        /// Writes each field at the same offsets FromNative reads, so a native round trip keeps
        /// every field in place.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pTemp = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT16)utcYr).ToNative(pTemp);
            IntPtr pTemp1 = new IntPtr((byte*)native.ToPointer() + 2);
            ((tMIVOMEX_UINT8)utcMth).ToNative(pTemp1);
            IntPtr pTemp2 = new IntPtr((byte*)native.ToPointer() + 3);
            ((tMIVOMEX_UINT8)utcDay).ToNative(pTemp2);
            IntPtr pTemp3 = new IntPtr((byte*)native.ToPointer() + 4);
            ((tMIVOMEX_UINT8)utcHr).ToNative(pTemp3);
            IntPtr pTemp4 = new IntPtr((byte*)native.ToPointer() + 5);
            ((tMIVOMEX_UINT8)utcMin).ToNative(pTemp4);
            IntPtr pTemp5 = new IntPtr((byte*)native.ToPointer() + 6);
            ((tMIVOMEX_UINT16)utcSec).ToNative(pTemp5);
            IntPtr pTemp6 = new IntPtr((byte*)native.ToPointer() + 8);
            ((tMIVOMEX_UINT32)lat).ToNative(pTemp6);
            IntPtr pTemp7 = new IntPtr((byte*)native.ToPointer() + 12);
            ((tMIVOMEX_UINT32)lon).ToNative(pTemp7);
            IntPtr pTemp8 = new IntPtr((byte*)native.ToPointer() + 16);
            ((tMIVOMEX_UINT32)crc32).ToNative(pTemp8);
        }

        public override int GetNativeSize()
        {
            // 2 × 2 + 4 × 1 + 3 × 4 = 4 + 4 + 12 = 20, which matches crc32's offset of 16 plus its
            // 4 bytes.
            return 2 * sizeof(ushort) + 4 * sizeof(byte) + 3 * sizeof(uint);
        }

        /// <summary>
        /// Loads the nine fields in declaration order through one shared index pointer and returns
        /// false at the first failure. Fields before that point are already overwritten.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)utcYr).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)utcMth).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)utcDay).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)utcHr).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)utcMin).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)utcSec).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)lat).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)lon).LoadFromStringList(strings, index)) { return false;  };
            if (!((SimpleDataItem)crc32).LoadFromStringList(strings, index)) { return false;  };
            return true;
        }

        /// <summary>
        /// Appends the nine fields in the order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)utcYr).SaveToStringList(strings) ;
            ((SimpleDataItem)utcMth).SaveToStringList(strings) ;
            ((SimpleDataItem)utcDay).SaveToStringList(strings) ;
            ((SimpleDataItem)utcHr).SaveToStringList(strings) ;
            ((SimpleDataItem)utcMin).SaveToStringList(strings) ;
            ((SimpleDataItem)utcSec).SaveToStringList(strings) ;
            ((SimpleDataItem)lat).SaveToStringList(strings) ;
            ((SimpleDataItem)lon).SaveToStringList(strings) ;
            ((SimpleDataItem)crc32).SaveToStringList(strings) ;
        }

        /// <summary>
        /// The records are equal only when all nine fields compare equal. A null argument or
        /// another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DL_REC1 other = obj as tMIVOMEX_MSG_SSB_DL_REC1;
            if (other == null) return false;
            if (!utcYr.Equals(other.utcYr)) { return false; };
            if (!utcMth.Equals(other.utcMth)) { return false; };
            if (!utcDay.Equals(other.utcDay)) { return false; };
            if (!utcHr.Equals(other.utcHr)) { return false; };
            if (!utcMin.Equals(other.utcMin)) { return false; };
            if (!utcSec.Equals(other.utcSec)) { return false; };
            if (!lat.Equals(other.lat)) { return false; };
            if (!lon.Equals(other.lon)) { return false; };
            if (!crc32.Equals(other.crc32)) { return false; };
            return true;
        }

        /// <summary>
        /// Returns a new list of the nine live fields in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(utcYr);
            ret.Add(utcMth);
            ret.Add(utcDay);
            ret.Add(utcHr);
            ret.Add(utcMin);
            ret.Add(utcSec);
            ret.Add(lat);
            ret.Add(lon);
            ret.Add(crc32);
            return ret;
        }

        /// <summary>
        /// Reads the fields in field order, so in the stream the two 16-bit and three 32-bit values
        /// follow the single bytes directly with no alignment gaps. It returns false at the first
        /// child that fails.
        /// </summary>
        public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!utcYr.LoadFromBinary(stream)) { return false;  };
            if (!utcMth.LoadFromBinary(stream)) { return false;  };
            if (!utcDay.LoadFromBinary(stream)) { return false;  };
            if (!utcHr.LoadFromBinary(stream)) { return false;  };
            if (!utcMin.LoadFromBinary(stream)) { return false;  };
            if (!utcSec.LoadFromBinary(stream)) { return false;  };
            if (!lat.LoadFromBinary(stream)) { return false;  };
            if (!lon.LoadFromBinary(stream)) { return false;  };
            if (!crc32.LoadFromBinary(stream)) { return false;  };
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads, so the two methods stay symmetric.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            utcYr.SaveToBinary(stream) ;
            utcMth.SaveToBinary(stream) ;
            utcDay.SaveToBinary(stream) ;
            utcHr.SaveToBinary(stream) ;
            utcMin.SaveToBinary(stream) ;
            utcSec.SaveToBinary(stream) ;
            lat.SaveToBinary(stream) ;
            lon.SaveToBinary(stream) ;
            crc32.SaveToBinary(stream) ;
        }
    }
    #endregion
}
