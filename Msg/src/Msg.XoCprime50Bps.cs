/*
 * Four message payload types, each built from small child data items that do the actual
 * conversion. Every method walks the children in one fixed order and hands each the same argument:
 * a raw memory pointer plus a byte offset, a string list with a shared index pointer, or a binary
 * stream. Native offsets and total sizes are hard-coded per type, so they must agree with the
 * child widths and with GetNativeSize. Text and binary loads stop at the first child that reports
 * failure, and equality stops at the first child that differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Msg
{
    /// <summary>
    /// Five signed 32-bit items packed back to back; their declaration order is the order used by
    /// the native, text and binary forms alike.
    /// </summary>
    [DataItemAttribute("TSX Calibration Coefficients Load (Frac-N)", "")]
    public class tMIVOMEX_MSG_SSB_XO_CPRIME_IN : BaseDataItem
    {
        [DataItemAttribute("C3prime", "")]
        public tMIVOMEX_INT32 C3prime = new tMIVOMEX_INT32();

        [DataItemAttribute("C2prime", "")]
        public tMIVOMEX_INT32 C2prime = new tMIVOMEX_INT32();

        [DataItemAttribute("C1prime", "")]
        public tMIVOMEX_INT32 C1prime = new tMIVOMEX_INT32();

        [DataItemAttribute("C0prime", "")]
        public tMIVOMEX_INT32 C0prime = new tMIVOMEX_INT32();

        [DataItemAttribute("DRT Ambient", "")]
        public tMIVOMEX_INT32 DRTAmbient = new tMIVOMEX_INT32();

        public tMIVOMEX_MSG_SSB_XO_CPRIME_IN() { }

        /// <summary>
        /// Reads each child at four times its position: C3prime at 0, C2prime at 4, C1prime at 8,
        /// C0prime at 12, DRTAmbient at 16, ending at byte 20 to match GetNativeSize. The full
        /// native size goes unchanged to every child rather than being reduced per field.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            C3prime.FromNative(addr, fullNativeSize);
            IntPtr addr1;
            // The offset is added to a byte pointer, so +4 moves exactly four bytes; unchecked
            // keeps the pointer arithmetic from throwing on overflow if the method runs in a
            // checked context.
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 4)); } 
            C2prime.FromNative(addr1, fullNativeSize);
            IntPtr addr2;
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 8)); } 
            C1prime.FromNative(addr2, fullNativeSize);
            IntPtr addr3;
            unchecked { addr3 = new IntPtr((void*)((byte*)native.ToPointer() + 12)); } 
            C0prime.FromNative(addr3, fullNativeSize);
            IntPtr addr4;
            unchecked { addr4 = new IntPtr((void*)((byte*)native.ToPointer() + 16)); } 
            DRTAmbient.FromNative(addr4, fullNativeSize);
        }

        /// <summary>
        /// Writes children at the same offsets FromNative reads, so the buffer must span at least
        /// GetNativeSize() bytes, as the last child is written at offset 16.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            C3prime.ToNative(addr);
            IntPtr addr1;
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 4)); } 
            C2prime.ToNative(addr1);
            IntPtr addr2;
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 8)); } 
            C1prime.ToNative(addr2);
            IntPtr addr3;
            unchecked { addr3 = new IntPtr((void*)((byte*)native.ToPointer() + 12)); } 
            C0prime.ToNative(addr3);
            IntPtr addr4;
            unchecked { addr4 = new IntPtr((void*)((byte*)native.ToPointer() + 16)); } 
            DRTAmbient.ToNative(addr4);
        }

        /// <summary>
        /// 20 is five 32-bit fields of 4 bytes each (5 × 4); it must change together with the
        /// offsets if a field is added or reordered.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 20;
        }

        /// <summary>
        /// Every child receives the same index pointer in turn, so the entries it reads depend on
        /// where the previous child left it. A false result stops the chain, and children loaded
        /// before the failing one keep their new values.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            if (!C3prime.LoadFromStringList(strings, index))
                return false;
            if (!C2prime.LoadFromStringList(strings, index))
                return false;
            if (!C1prime.LoadFromStringList(strings, index))
                return false;
            if (!C0prime.LoadFromStringList(strings, index))
                return false;
            if (!DRTAmbient.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Appends the children in the same order LoadFromStringList consumes them; reordering
        /// either method alone would pair entries with the wrong fields.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            C3prime.SaveToStringList(strings);
            C2prime.SaveToStringList(strings);
            C1prime.SaveToStringList(strings);
            C0prime.SaveToStringList(strings);
            DRTAmbient.SaveToStringList(strings);
        }
        /// <summary>
        /// The as cast yields null both for a null argument and for any other type, so either case
        /// returns false; otherwise fields are compared in order and the first mismatch ends the
        /// check.
        /// </summary>
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_XO_CPRIME_IN item = obj as tMIVOMEX_MSG_SSB_XO_CPRIME_IN;
            // Casting to Object makes this a plain reference test, so any == operator defined for
            // the type is not used here.
            if (null == (Object)item)
                return false;
            if (!C3prime.Equals(item.C3prime))
                return false;
            if (!C2prime.Equals(item.C2prime))
                return false;
            if (!C1prime.Equals(item.C1prime))
                return false;
            if (!C0prime.Equals(item.C0prime))
                return false;
            if (!DRTAmbient.Equals(item.DRTAmbient))
                return false;
            return true;
        }

        /// <summary>
        /// A new list is built on every call and holds the field objects themselves, so changes
        /// made through it reach this instance; its order matches the serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> baseDataItems = new List<BaseDataItem>();
            baseDataItems.Add(C3prime);
            baseDataItems.Add(C2prime);
            baseDataItems.Add(C1prime);
            baseDataItems.Add(C0prime);
            baseDataItems.Add(DRTAmbient);
            return baseDataItems;
        }

        /// <summary>
        /// Same short-circuit rule as the text load: the first child that fails ends the read, and
        /// earlier fields keep what they read.
        /// </summary>
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            if (!C3prime.LoadFromBinary(stream))
                return false;
            if (!C2prime.LoadFromBinary(stream))
                return false;
            if (!C1prime.LoadFromBinary(stream))
                return false;
            if (!C0prime.LoadFromBinary(stream))
                return false;
            if (!DRTAmbient.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads, which a stream written here needs in order to
        /// load back into the same fields.
        /// </summary>
        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            C3prime.SaveToBinary(stream);
            C2prime.SaveToBinary(stream);
            C1prime.SaveToBinary(stream);
            C0prime.SaveToBinary(stream);
            DRTAmbient.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Two unsigned bytes followed by a fixed array of ten unsigned 32-bit words.
    /// </summary>
    [DataItemAttribute("Verified 50 bps Broadcast Ephemeris and lono Data", "")]
    public class tMIVOMEX_MSG_SSB_50BPS_DATA : BaseDataItem
    {
        [DataItemAttribute("Channel", "")]
        public tMIVOMEX_UINT8 chnl = new tMIVOMEX_UINT8();

        [DataItemAttribute("SV ID", "")]
        public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();

        /// <summary>
        /// Sized to ten elements at construction; at 4 bytes each the array fills native bytes 4
        /// through 43.
        /// </summary>
        public ArrayType<tMIVOMEX_UINT32> word = new ArrayType<tMIVOMEX_UINT32>(10);

        public tMIVOMEX_MSG_SSB_50BPS_DATA() { }

        /// <summary>
        /// Channel sits at offset 0 and SV ID at 1, while the array begins at 4; bytes 2 and 3 are
        /// neither read nor written.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            chnl.FromNative(addr, fullNativeSize);
            IntPtr addr1;
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 1)); } 
            svid.FromNative(addr1, fullNativeSize);
            IntPtr addr2;
            // Jumping to offset 4 places the word array on a 4-byte boundary instead of directly
            // after the two single-byte fields.
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 4)); } 
            word.FromNative(addr2, fullNativeSize);
        }

        /// <summary>
        /// Mirrors FromNative's offsets 0, 1 and 4; bytes 2 and 3 of the destination buffer are
        /// left as they were.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            chnl.ToNative(addr);
            IntPtr addr1;
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 1)); } 
            svid.ToNative(addr1);
            IntPtr addr2;
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 4)); } 
            word.ToNative(addr2);
        }

        /// <summary>
        /// 44 is the 4-byte start of the array plus ten 4-byte words (4 + 10 × 4).
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 44;
        }

        /// <summary>
        /// The array counts as a single child here: its own load handles all ten entries through
        /// the same index pointer, and its failure fails the whole item.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            if (!chnl.LoadFromStringList(strings, index))
                return false;
            if (!svid.LoadFromStringList(strings, index))
                return false;
            if (!word.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            chnl.SaveToStringList(strings);
            svid.SaveToStringList(strings);
            word.SaveToStringList(strings);
        }
        /// <summary>
        /// The word array is compared as one child, so a difference in any of its ten entries makes
        /// the items unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_50BPS_DATA item = obj as tMIVOMEX_MSG_SSB_50BPS_DATA;
            if (null == (Object)item)
                return false;
            if (!chnl.Equals(item.chnl))
                return false;
            if (!svid.Equals(item.svid))
                return false;
            if (!word.Equals(item.word))
                return false;
            return true;
        }

        /// <summary>
        /// The array is listed as one child rather than as ten separate words.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> baseDataItems = new List<BaseDataItem>();
            baseDataItems.Add(chnl);
            baseDataItems.Add(svid);
            baseDataItems.Add(word);
            return baseDataItems;
        }

        /// <summary>
        /// Reads channel, SV ID, then the whole word array, matching SaveToBinary's order.
        /// </summary>
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            if (!chnl.LoadFromBinary(stream))
                return false;
            if (!svid.LoadFromBinary(stream))
                return false;
            if (!word.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            chnl.SaveToBinary(stream);
            svid.SaveToBinary(stream);
            word.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// A one-byte payload holding only the session closing status.
    /// </summary>
    [DataItemAttribute("Session Closing Notification", "")]
    public class tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP : BaseDataItem
    {
        [DataItemAttribute("SESSION_CLOSE_STATUS", "Session closing status.")]
        public tMIVOMEX_UINT8 ses_close_not = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP() { }

        /// <summary>
        /// The single field sits at offset 0 and fills the whole one-byte native layout.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            ses_close_not.FromNative(addr, fullNativeSize);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            ses_close_not.ToNative(addr);
        }

        /// <summary>
        /// One byte, the width of the single unsigned 8-bit field.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 1;
        }

        /// <summary>
        /// Succeeds only if the one child loads; the shared index pointer goes to it unchanged.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            if (!ses_close_not.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            ses_close_not.SaveToStringList(strings);
        }
        /// <summary>
        /// Two notifications are equal exactly when their status bytes compare equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP item = obj as tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP;
            if (null == (Object)item)
                return false;
            if (!ses_close_not.Equals(item.ses_close_not))
                return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> baseDataItems = new List<BaseDataItem>();
            baseDataItems.Add(ses_close_not);
            return baseDataItems;
        }

        /// <summary>
        /// Mirrors the text load: the result is the child's own success flag.
        /// </summary>
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            if (!ses_close_not.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            ses_close_not.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Three consecutive unsigned bytes: one control flag followed by two reserved bytes.
    /// </summary>
    [DataItemAttribute("Set MEM Aux Control", "")]
    public class tMIVOMEX_MSG_SSB_SET_MEM_AUX_CTRL : BaseDataItem
    {
        /// <summary>
        /// The first byte of the native layout; its values are passed through unchanged and not
        /// checked here.
        /// </summary>
        [DataItemAttribute("Force SPI Flash Mem Type Search", "Makes 5xp search for SPI flash when parallel flash present")]
        public tMIVOMEX_UINT8 forceSpiFlashMemTypeSearch = new tMIVOMEX_UINT8();

        /// <summary>
        /// The reserved bytes take part in every method like any other field, so text, binary and
        /// native forms all carry them.
        /// </summary>
        [DataItemAttribute("Reserved1", "Spare")]
        public tMIVOMEX_UINT8 reserved1 = new tMIVOMEX_UINT8();

        [DataItemAttribute("Reserved2", "Spare")]
        public tMIVOMEX_UINT8 reserved2 = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SET_MEM_AUX_CTRL() { }

        /// <summary>
        /// Offsets 0, 1 and 2 leave no gaps, since every field is one byte wide.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            forceSpiFlashMemTypeSearch.FromNative(addr, fullNativeSize);
            IntPtr addr1;
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 1)); } 
            reserved1.FromNative(addr1, fullNativeSize);
            IntPtr addr2;
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 2)); } 
            reserved2.FromNative(addr2, fullNativeSize);
        }

        /// <summary>
        /// Writes all three bytes, including the reserved ones, so the destination must hold at
        /// least three bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr addr;
            addr = new IntPtr(native.ToPointer());
            forceSpiFlashMemTypeSearch.ToNative(addr);
            IntPtr addr1;
            unchecked { addr1 = new IntPtr((void*)((byte*)native.ToPointer() + 1)); } 
            reserved1.ToNative(addr1);
            IntPtr addr2;
            unchecked { addr2 = new IntPtr((void*)((byte*)native.ToPointer() + 2)); } 
            reserved2.ToNative(addr2);
        }

        /// <summary>
        /// Three one-byte fields (3 × 1), matching the last offset of 2 plus one byte.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 3;
        }

        /// <summary>
        /// The flag is read first and the reserved bytes after it; a failure on any of them returns
        /// false with earlier fields already updated.
        /// </summary>
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            if (!forceSpiFlashMemTypeSearch.LoadFromStringList(strings, index))
                return false;
            if (!reserved1.LoadFromStringList(strings, index))
                return false;
            if (!reserved2.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            forceSpiFlashMemTypeSearch.SaveToStringList(strings);
            reserved1.SaveToStringList(strings);
            reserved2.SaveToStringList(strings);
        }
        /// <summary>
        /// Reserved bytes count toward equality, so two items with the same flag but different
        /// spare bytes are unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SET_MEM_AUX_CTRL item = obj as tMIVOMEX_MSG_SSB_SET_MEM_AUX_CTRL;
            if (null == (Object)item)
                return false;
            if (!forceSpiFlashMemTypeSearch.Equals(item.forceSpiFlashMemTypeSearch))
                return false;
            if (!reserved1.Equals(item.reserved1))
                return false;
            if (!reserved2.Equals(item.reserved2))
                return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> baseDataItems = new List<BaseDataItem>();
            baseDataItems.Add(forceSpiFlashMemTypeSearch);
            baseDataItems.Add(reserved1);
            baseDataItems.Add(reserved2);
            return baseDataItems;
        }

        /// <summary>
        /// Reads the three bytes in native order; the first failure ends the load.
        /// </summary>
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            if (!forceSpiFlashMemTypeSearch.LoadFromBinary(stream))
                return false;
            if (!reserved1.LoadFromBinary(stream))
                return false;
            if (!reserved2.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes the flag and both reserved bytes in the same order LoadFromBinary expects.
        /// </summary>
        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            forceSpiFlashMemTypeSearch.SaveToBinary(stream);
            reserved1.SaveToBinary(stream);
            reserved2.SaveToBinary(stream);
        }
    }
}
