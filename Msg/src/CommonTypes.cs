/*
 * Defines three message payloads whose fields can be copied to and from a native memory block, a
 * list of strings and a binary stream. Each class derives from BaseDataItem and overrides the same
 * set of conversion methods, and each method handles the fields strictly in declaration order. For
 * native memory each field is placed at a fixed byte offset from the block start, and the class
 * reports the total block size. For strings and binary streams no offsets are used, so each field
 * continues from where the previous one stopped. One class embeds another as a nested field and
 * converts it through the same methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// Payload with a single 32-bit bit-mask field; its native form is exactly that field at offset
    /// 0.
    /// </summary>
    [DataItem("SIF_GET_EE_AGE_EXT", "")]
    public class tSIRF_MSG_SSB_SIF_GET_EE_AGE : BaseDataItem
    {
        [DataItem("", "Bit Mask of satellites for which EE age is requested")]
        public tSIRF_UINT32 satBitMask = new tSIRF_UINT32();

        public tSIRF_MSG_SSB_SIF_GET_EE_AGE()
        {
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                // The only field lives at offset 0, so the caller's pointer is passed to it
                // unchanged.
                IntPtr native_ = new IntPtr(native.ToPointer());
                satBitMask.FromNative(native_, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes the mask into the block at native; the caller must supply at least
        /// GetNativeSize() bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                satBitMask.ToNative(native_);
            }
        }

        /// <summary>
        /// Fixed native block size in bytes; it matches the one 4-byte field at offset 0.
        /// </summary>
        public override int GetNativeSize()
        {
            return 4;
        }

        /// <summary>
        /// The return attribute marshals the bool as a single byte when the method is called across
        /// the native boundary; the same pattern appears on every bool override below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // index is a cursor into strings shared with the caller, so the field's reader decides
            // how far it advances.
            if (!satBitMask.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            satBitMask.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as-cast yields null both for a null argument and for any other type, so either
            // case returns false here.
            tSIRF_MSG_SSB_SIF_GET_EE_AGE anotherObj = obj as tSIRF_MSG_SSB_SIF_GET_EE_AGE;
            if (anotherObj == null) 
                return false;

            if (!satBitMask.Equals(anotherObj.satBitMask)) 
                return false;
                               
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on every call, so callers may change it without affecting this
            // object; the fields themselves are shared, not copied.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(satBitMask);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!satBitMask.LoadFromBinary(stream))
                return false;

            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            satBitMask.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Wraps the plain EE-age request with a navigation-system byte in front and a reserved byte
    /// after it, using a 12-byte native block.
    /// </summary>
    [DataItem("SIF_GET_EE_AGE_EXT", "")]
    public class tSIRF_MSG_SSB_SIF_GET_EE_AGE_EXT : BaseDataItem
    {
        [DataItem("NAV_SYS", "")]
        public tSIRF_UINT8 nav_system = new tSIRF_UINT8();

        /// <summary>
        /// Nested payload with its own 4-byte native form, placed at offset 4 of this block.
        /// </summary>
        public tSIRF_MSG_SSB_SIF_GET_EE_AGE ssbMsg = new tSIRF_MSG_SSB_SIF_GET_EE_AGE();

        [DataItem("Reserved", "")]
        public tSIRF_UINT8 reserved = new tSIRF_UINT8();

        public tSIRF_MSG_SSB_SIF_GET_EE_AGE_EXT()
        {
        }

        /// <summary>
        /// Reads three slots from base address B: nav_system at B, the nested request at B+4 and
        /// reserved at B+8. The unchanged fullNativeSize is passed on to each child.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                nav_system.FromNative(native_, fullNativeSize);
            }
            {
                // The next slot starts at offset 4 whatever width nav_system itself uses, so the
                // layout does not depend on that field's size.
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
                // The nested message treats B+4 as its own offset 0, so its bit mask is read from
                // B+4.
                ssbMsg.FromNative(native_, fullNativeSize);
            }
            {
                // The nested message takes 4 bytes (B+4 to B+8), so reserved starts at B+8 and the
                // block ends at B+12.
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
                reserved.FromNative(native_, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes the fields at the same offsets FromNative reads, so a round trip through one
        /// block gives back the same values.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                nav_system.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
                ssbMsg.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
                reserved.ToNative(native_);
            }
        }

        /// <summary>
        /// Offset 8 of the last slot plus 4 gives 12; this must change if any offset above changes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        /// <summary>
        /// Loads the fields in order through the shared index cursor and stops at the first
        /// failure. Fields read before that failure keep their new values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index))
                return false;

            if (!ssbMsg.LoadFromStringList(strings, index))
                return false;

            if (!reserved.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        /// <summary>
        /// Appends in the same order LoadFromStringList consumes, so output from this method can be
        /// read back by it.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The comparison includes the nested message through its own Equals, which checks its
            // bit mask.
            tSIRF_MSG_SSB_SIF_GET_EE_AGE_EXT anotherObj = obj as tSIRF_MSG_SSB_SIF_GET_EE_AGE_EXT;
            if (anotherObj == null) 
                return false;

            if (!nav_system.Equals(anotherObj.nav_system)) 
                return false;

            if (!ssbMsg.Equals(anotherObj.ssbMsg)) 
                return false;

            if (!reserved.Equals(anotherObj.reserved)) 
                return false;
                               
            return true;
        }

        /// <summary>
        /// The nested message is returned as a single child, not flattened into its own fields.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(nav_system);
            items.Add(ssbMsg);
            items.Add(reserved);
            return items;
        }

        /// <summary>
        /// The fields are read back to back from the stream's current position. The stream is left
        /// partly consumed if a later field fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;

            if (!ssbMsg.LoadFromBinary(stream))
                return false;

            if (!reserved.LoadFromBinary(stream))
                return false;

            return true;
        }
        
        /// <summary>
        /// The write order must match LoadFromBinary, because the stream holds no offsets or field
        /// markers.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Payload holding one 32-bit start mode, laid out at offset 0 of a 4-byte native block.
    /// </summary>
    [DataItem("DEMO_TEST_DUT_START", "")]
    public class tSIRF_MSG_SSB_DEMO_TEST_DUT_START : BaseDataItem
    {
        [DataItem("Start mode", "")]
        public tSIRF_UINT32 start_mode = new tSIRF_UINT32();

        public tSIRF_MSG_SSB_DEMO_TEST_DUT_START()
        {
        }

        /// <summary>
        /// Copies the start mode from offset 0 of the native block.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                start_mode.FromNative(native_, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                start_mode.ToNative(native_);
            }
        }

        /// <summary>
        /// Equals the size of the single 4-byte field.
        /// </summary>
        public override int GetNativeSize()
        {
            return 4;
        }

        /// <summary>
        /// Succeeds only if the one field is read; the index cursor moves as that field's reader
        /// moves it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!start_mode.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            start_mode.SaveToStringList(strings);
        }

        /// <summary>
        /// Two instances are equal only when their start modes compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_DEMO_TEST_DUT_START anotherObj = obj as tSIRF_MSG_SSB_DEMO_TEST_DUT_START;
            if (anotherObj == null) 
                return false;

            if (!start_mode.Equals(anotherObj.start_mode)) 
                return false;
                               
            return true;
        }

        /// <summary>
        /// Returns the one field as the only child.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(start_mode);
            return items;
        }

        /// <summary>
        /// Returns the field's own success flag, so a short or malformed stream gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!start_mode.LoadFromBinary(stream))
                return false;

            return true;
        }
        
        /// <summary>
        /// Mirrors LoadFromBinary so the written value can be read back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            start_mode.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Aiding payload with an ECEF position, two uncertainties and a time of week, packed into a
    /// 24-byte native block.
    /// </summary>
    [DataItem("Navigation Aiding", "")]
    public class tSIRF_MSG_SSB_NL_AUX_AID_DATA : BaseDataItem
    {
        [DataItem("ECEF Position X", "ECEF X position (m)")]
        public tSIRF_INT32 ecef_x = new tSIRF_INT32();

        [DataItem("ECEF Position Y", "ECEF Y position (m)")]
        public tSIRF_INT32 ecef_y = new tSIRF_INT32();

        [DataItem("ECEF Position Z", "ECEF Z position (m)")]
        public tSIRF_INT32 ecef_z = new tSIRF_INT32();

        [DataItem("HORIZ_POS_UNC", "Horizontal position uncertainty (m)")]
        public tSIRF_UINT32 horiz_pos_unc = new tSIRF_UINT32();

        [DataItem("ALT_UNC", "Altitude uncertainty (m)")]
        public tSIRF_UINT16 alt_unc = new tSIRF_UINT16();

        [DataItem("SW TOW", "Time of the week (msec)")]
        public tSIRF_UINT32 sw_tow = new tSIRF_UINT32();

        public tSIRF_MSG_SSB_NL_AUX_AID_DATA()
        {
        }

        /// <summary>
        /// Reads six fields in 4-byte steps from base B: the ECEF X, Y and Z values at B, B+4 and
        /// B+8, the horizontal uncertainty at B+12, the altitude uncertainty at B+16 and the time
        /// of week at B+20.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                ecef_x.FromNative(native_, fullNativeSize);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
                ecef_y.FromNative(native_, fullNativeSize);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
                ecef_z.FromNative(native_, fullNativeSize);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 12));
                horiz_pos_unc.FromNative(native_, fullNativeSize);
            }
            {
                // alt_unc is a 16-bit field but keeps a full 4-byte slot, so the next field still
                // starts at offset 20.
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 16));
                alt_unc.FromNative(native_, fullNativeSize);
            }
            {
                // The last slot runs from B+20 to B+24, which gives the size that GetNativeSize
                // reports.
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 20));
                sw_tow.FromNative(native_, fullNativeSize);
            }
        }

        /// <summary>
        /// Uses the same offset table as FromNative. Any change to one method must be made in the
        /// other and in GetNativeSize.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr native_ = new IntPtr(native.ToPointer());
                ecef_x.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
                ecef_y.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
                ecef_z.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 12));
                horiz_pos_unc.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 16));
                alt_unc.ToNative(native_);
            }
            {
                IntPtr native_ = new IntPtr((void*)((IntPtr)native.ToPointer() + 20));
                sw_tow.ToNative(native_);
            }
        }

        /// <summary>
        /// 20 (offset of sw_tow) plus 4 gives 24; the caller needs at least this many bytes for
        /// ToNative.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        /// <summary>
        /// Consumes strings for X, Y, Z, horizontal uncertainty, altitude uncertainty and time of
        /// week, in that order. It returns false as soon as one field fails, leaving the later
        /// fields unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!ecef_x.LoadFromStringList(strings, index))
                return false;

            if (!ecef_y.LoadFromStringList(strings, index))
                return false;

            if (!ecef_z.LoadFromStringList(strings, index))
                return false;

            if (!horiz_pos_unc.LoadFromStringList(strings, index))
                return false;

            if (!alt_unc.LoadFromStringList(strings, index))
                return false;

            if (!sw_tow.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        /// <summary>
        /// Each field appends its own strings, so the list grows in the same order
        /// LoadFromStringList expects.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ecef_x.SaveToStringList(strings);
            ecef_y.SaveToStringList(strings);
            ecef_z.SaveToStringList(strings);
            horiz_pos_unc.SaveToStringList(strings);
            alt_unc.SaveToStringList(strings);
            sw_tow.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The six fields are compared in turn, and the first mismatch returns false.
            tSIRF_MSG_SSB_NL_AUX_AID_DATA anotherObj = obj as tSIRF_MSG_SSB_NL_AUX_AID_DATA;
            if (anotherObj == null) 
                return false;

            if (!ecef_x.Equals(anotherObj.ecef_x)) 
                return false;

            if (!ecef_y.Equals(anotherObj.ecef_y)) 
                return false;

            if (!ecef_z.Equals(anotherObj.ecef_z)) 
                return false;

            if (!horiz_pos_unc.Equals(anotherObj.horiz_pos_unc)) 
                return false;

            if (!alt_unc.Equals(anotherObj.alt_unc)) 
                return false;

            if (!sw_tow.Equals(anotherObj.sw_tow)) 
                return false;
                               
            return true;
        }

        /// <summary>
        /// Child order follows declaration order, which is also the order of every conversion
        /// method.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(ecef_x);
            items.Add(ecef_y);
            items.Add(ecef_z);
            items.Add(horiz_pos_unc);
            items.Add(alt_unc);
            items.Add(sw_tow);
            return items;
        }

        /// <summary>
        /// Reads the fields back to back with no offsets, so the binary form follows the fields'
        /// own sizes and not the 24-byte native layout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!ecef_x.LoadFromBinary(stream))
                return false;

            if (!ecef_y.LoadFromBinary(stream))
                return false;

            if (!ecef_z.LoadFromBinary(stream))
                return false;

            if (!horiz_pos_unc.LoadFromBinary(stream))
                return false;

            if (!alt_unc.LoadFromBinary(stream))
                return false;

            if (!sw_tow.LoadFromBinary(stream))
                return false;

            return true;
        }
        
        /// <summary>
        /// Writes in exactly the order LoadFromBinary reads; reordering either breaks the round
        /// trip.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ecef_x.SaveToBinary(stream);
            ecef_y.SaveToBinary(stream);
            ecef_z.SaveToBinary(stream);
            horiz_pos_unc.SaveToBinary(stream);
            alt_unc.SaveToBinary(stream);
            sw_tow.SaveToBinary(stream);
        }
    }
}
