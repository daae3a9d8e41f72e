/*
 * Converts a set of fixed-layout messages between managed objects and three other forms: raw
 * native memory, ordered string lists and a binary stream. Each class derives from BaseDataItem
 * and holds its fields as typed item objects. Every conversion method visits those fields in one
 * fixed order and hands the byte or text work to each field's own method. Native conversion finds
 * each field at the base pointer plus a hard-coded byte offset, and GetNativeSize returns the sum
 * of the field sizes, so field order, offsets and size must change together. One message embeds
 * another whole message as a field, and the same delegation handles that nesting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Msg
{
    /// <summary>
    /// One-field message whose entire native image is the single byte of ses_open_not at offset 0;
    /// every method below forwards to that field and adds nothing of its own.
    /// </summary>
    [DataItemAttribute("Session Opening Response", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP : BaseDataItem
    {
        /// <summary>
        /// Created when the object is built, so no method here needs a null check; as a one-byte
        /// UINT8 it fixes GetNativeSize at 1.
        /// </summary>
        [DataItemAttribute("SESSION_OPEN_STATUS", "session open status")]
        public tMIVOMEX_UINT8 ses_open_not = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            // No offset is added because the only field starts at byte 0; fullNativeSize is passed
            // on unchanged, not reduced to this field's size.
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            ses_open_not.FromNative(nativePointer_0, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            ses_open_not.ToNative(nativePointer_0);
        }
        /// <summary>
        /// Must match the bytes ToNative writes; one UINT8 field gives 1.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1;
        }
        /// <summary>
        /// MarshalAs makes the bool return cross into native code as one byte. The index pointer
        /// belongs to the caller and goes straight to the field, so any advance the field makes is
        /// seen by the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {

            if (!ses_open_not.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            ses_open_not.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // "as" yields null both for a null argument and for an object of another type, so both
            // cases return false without throwing; an instance of a derived class passes this
            // check.
            tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP _tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP = obj as tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP;
            if (_tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP == null)
                return false;
            if (!ses_open_not.Equals(_tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP.ses_open_not))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            // A fresh list is built on every call, so a caller may change the list without
            // affecting this message; the field it holds is the same instance, not a copy.
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(ses_open_not);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The stream carries no offsets, so read order alone places the field; it must stay in
            // step with SaveToBinary.
            if (!ses_open_not.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ses_open_not.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// 68-byte table message made of 32 UINT16 entries, then an INT16 and a UINT16. The offsets
    /// follow from the sizes: val takes 32 × 2 = 64 bytes (0–63), fMax sits at 64–65 and spare at
    /// 66–67, giving 68 in all.
    /// </summary>
    [DataItemAttribute("SSB_XO_RTC_TABLE_OUT", "")]
    public unsafe class tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT : BaseDataItem
    {
        [DataItemAttribute("", "* Offset from Max value in scale units (3.05 ppb)")]
        public ArrayType<tMIVOMEX_UINT16> val = new ArrayType<tMIVOMEX_UINT16>(32);
        [DataItemAttribute("", "* Max value = (1 - f) * 1e-6")]
        public tMIVOMEX_INT16 fMax = new tMIVOMEX_INT16();
        /// <summary>
        /// Has no DataItemAttribute, yet every method here still reads, writes, compares and lists
        /// it, and its two bytes complete the 68-byte layout.
        /// </summary>
        public tMIVOMEX_UINT16 spare = new tMIVOMEX_UINT16();
        public tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            // val starts at byte 0; each field receives the whole fullNativeSize, not the bytes
            // left after its offset.
            val.FromNative(nativePointer_0, fullNativeSize);
            // The cast to System.Byte* makes + 64 move 64 bytes rather than 64 wider elements,
            // which steps past the 32 two-byte entries of val.
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 64);
            fMax.FromNative(nativePointer_1, fullNativeSize);
            // 66 = 64 + the 2 bytes of fMax.
            IntPtr nativePointer_2 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 66);
            spare.FromNative(nativePointer_2, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            // Writes at the same offsets FromNative reads; the buffer behind native is expected to
            // span the GetNativeSize() bytes, here 68.
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            val.ToNative(nativePointer_0);
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 64);
            fMax.ToNative(nativePointer_1);
            IntPtr nativePointer_2 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 66);
            spare.ToNative(nativePointer_2);
        }
        public override int GetNativeSize()
        {
            // 32 × 2 for val, + 2 for fMax, + 2 for spare = 68.
            return 68;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // val goes first and takes as many list entries as the array's own method consumes,
            // then fMax and spare read from wherever index now points. A failure stops the chain,
            // and this method does not undo fields already loaded.
            if (!val.LoadFromStringList(strings, index))
                return false;
            if (!fMax.LoadFromStringList(strings, index))
                return false;
            if (!spare.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            // Appends in the same order LoadFromStringList reads, so a list saved here can be read
            // back from its start.
            val.SaveToStringList(strings);
            fMax.SaveToStringList(strings);
            spare.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT _tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT = obj as tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT;
            if (_tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT == null)
                return false;
            // Compares in layout order and returns false at the first mismatch; the array
            // comparison is left to ArrayType's Equals.
            if (!val.Equals(_tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT.val))
                return false;
            if (!fMax.Equals(_tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT.fMax))
                return false;
            if (!spare.Equals(_tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT.spare))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            // Children are listed in native layout order: val, fMax, spare.
            _item.Add(val);
            _item.Add(fMax);
            _item.Add(spare);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Without offsets, the read sequence val, fMax, spare must mirror SaveToBinary
            // exactly, or later fields would take the wrong bytes.
            if (!val.LoadFromBinary(stream))
                return false;
            if (!fMax.LoadFromBinary(stream))
                return false;
            if (!spare.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            val.SaveToBinary(stream);
            fMax.SaveToBinary(stream);
            spare.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// One-byte message holding sensorSetState at offset 0; the bit meanings in its description are
    /// never tested here, and the byte moves through every conversion whole.
    /// </summary>
    [DataItemAttribute("Sensor Control Switch", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SENSOR_SWITCH : BaseDataItem
    {
        [DataItemAttribute("STATE_SENSOR_SET", "* Bit0-MEMS Library ON/OFF. This bit is use full when B6 is 0.")]
        public tMIVOMEX_UINT8 sensorSetState = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SENSOR_SWITCH()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            // The sole field sits at byte 0, so no offset is added.
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            sensorSetState.FromNative(nativePointer_0, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            sensorSetState.ToNative(nativePointer_0);
        }
        public override int GetNativeSize()
        {
            // One UINT8 field, so 1 byte.
            return 1;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {

            // index is passed to the field unchanged; a parse failure is reported as false.
            if (!sensorSetState.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            sensorSetState.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null or a differently typed argument gives null here and so false.
            tMIVOMEX_MSG_SSB_SENSOR_SWITCH _tMIVOMEX_MSG_SSB_SENSOR_SWITCH = obj as tMIVOMEX_MSG_SSB_SENSOR_SWITCH;
            if (_tMIVOMEX_MSG_SSB_SENSOR_SWITCH == null)
                return false;
            if (!sensorSetState.Equals(_tMIVOMEX_MSG_SSB_SENSOR_SWITCH.sensorSetState))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            // The list has one child, the field instance itself.
            _item.Add(sensorSetState);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads the single byte from the stream's current position.
            if (!sensorSetState.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sensorSetState.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Two-byte acknowledgment: msg_id at offset 0 and sub_id at offset 1.
    /// </summary>
    [DataItemAttribute("Command Acknowledgment", "")]
    public unsafe class tMIVOMEX_MSG_SSB_ACK : BaseDataItem
    {
        [DataItemAttribute("ACK ID", "")]
        public tMIVOMEX_UINT8 msg_id = new tMIVOMEX_UINT8();
        /// <summary>
        /// Has no DataItemAttribute but is still part of every conversion, comparison and child
        /// list.
        /// </summary>
        public tMIVOMEX_UINT8 sub_id = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_ACK()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            msg_id.FromNative(nativePointer_0, fullNativeSize);
            // +1 because msg_id occupies exactly one byte.
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 1);
            sub_id.FromNative(nativePointer_1, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            msg_id.ToNative(nativePointer_0);
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 1);
            sub_id.ToNative(nativePointer_1);
        }
        public override int GetNativeSize()
        {
            // 1 byte for msg_id + 1 byte for sub_id = 2.
            return 2;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // msg_id is read before sub_id, matching SaveToStringList; if msg_id fails, sub_id is
            // not read at all.
            if (!msg_id.LoadFromStringList(strings, index))
                return false;
            if (!sub_id.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            msg_id.SaveToStringList(strings);
            sub_id.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_ACK _tMIVOMEX_MSG_SSB_ACK = obj as tMIVOMEX_MSG_SSB_ACK;
            if (_tMIVOMEX_MSG_SSB_ACK == null)
                return false;
            // Both ids must be equal for the messages to be equal.
            if (!msg_id.Equals(_tMIVOMEX_MSG_SSB_ACK.msg_id))
                return false;
            if (!sub_id.Equals(_tMIVOMEX_MSG_SSB_ACK.sub_id))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(msg_id);
            _item.Add(sub_id);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Stream order msg_id then sub_id mirrors SaveToBinary; a failed msg_id read skips
            // sub_id.
            if (!msg_id.LoadFromBinary(stream))
                return false;
            if (!sub_id.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            msg_id.SaveToBinary(stream);
            sub_id.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// One-byte message whose only field is a reserved byte at offset 0; each method forwards to
    /// it.
    /// </summary>
    [DataItemAttribute("SIF_START_DLD_EXT", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SIF_START_DLD : BaseDataItem
    {
        [DataItemAttribute("Reserved1", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SIF_START_DLD()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            // Offset 0, and fullNativeSize is passed on as is.
            reserved.FromNative(nativePointer_0, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            reserved.ToNative(nativePointer_0);
        }
        public override int GetNativeSize()
        {
            // One UINT8, so 1 byte.
            return 1;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {

            // Success depends only on the single field's parse.
            if (!reserved.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            reserved.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Equality reduces to the reserved byte matching.
            tMIVOMEX_MSG_SSB_SIF_START_DLD _tMIVOMEX_MSG_SSB_SIF_START_DLD = obj as tMIVOMEX_MSG_SSB_SIF_START_DLD;
            if (_tMIVOMEX_MSG_SSB_SIF_START_DLD == null)
                return false;
            if (!reserved.Equals(_tMIVOMEX_MSG_SSB_SIF_START_DLD.reserved))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(reserved);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Four-byte message holding one UINT32 at offset 0; the flags move as one value, and no bit is
    /// examined in this class.
    /// </summary>
    [DataItemAttribute("Extended Ephemeris Debug", "")]
    public unsafe class tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG : BaseDataItem
    {
        [DataItemAttribute("DEBUG_FLAG", "")]
        public tMIVOMEX_UINT32 debug_flags = new tMIVOMEX_UINT32();
        public tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            // The whole native image is this one field, so there is no offset.
            debug_flags.FromNative(nativePointer_0, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            debug_flags.ToNative(nativePointer_0);
        }
        public override int GetNativeSize()
        {
            // UINT32 width, 4 bytes.
            return 4;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {

            // A single field read; false if it fails to parse.
            if (!debug_flags.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            debug_flags.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG _tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG = obj as tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG;
            if (_tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG == null)
                return false;
            if (!debug_flags.Equals(_tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG.debug_flags))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(debug_flags);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads the four-byte value from the stream's current position.
            if (!debug_flags.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            debug_flags.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// 1014-byte message: seqno at offset 0 (2 bytes), then PatchData at offset 2 (1012 bytes). The
    /// top bit of seqno selects the data kind per its description, but this class never reads or
    /// sets it, so that is the caller's job.
    /// </summary>
    [DataItemAttribute("Initial Patch Memory Load Request", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN : BaseDataItem
    {
        [DataItemAttribute("Sequence No", "The MSB bit: 0-Arm data, 1-Kalimba data")]
        public tMIVOMEX_UINT16 seqno = new tMIVOMEX_UINT16();
        [DataItemAttribute("First Load Type Character", "")]
        public ArrayType<tMIVOMEX_UINT8> PatchData = new ArrayType<tMIVOMEX_UINT8>(1012);
        public tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            seqno.FromNative(nativePointer_0, fullNativeSize);
            // +2 skips the two bytes of seqno.
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 2);
            PatchData.FromNative(nativePointer_1, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            seqno.ToNative(nativePointer_0);
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 2);
            PatchData.ToNative(nativePointer_1);
        }
        public override int GetNativeSize()
        {
            // 2 for seqno + 1012 for PatchData = 1014.
            return 1014;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!seqno.LoadFromStringList(strings, index))
                return false;
            // The array reads after seqno through the same index pointer, so its entries must
            // follow seqno's in the list.
            if (!PatchData.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            seqno.SaveToStringList(strings);
            PatchData.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN _tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN = obj as tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN;
            if (_tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN == null)
                return false;
            if (!seqno.Equals(_tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN.seqno))
                return false;
            // Element-wise comparison is left to ArrayType's Equals; seqno is checked first.
            if (!PatchData.Equals(_tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN.PatchData))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(seqno);
            _item.Add(PatchData);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!seqno.LoadFromBinary(stream))
                return false;
            // The patch bytes follow seqno in the stream, matching SaveToBinary.
            if (!PatchData.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            seqno.SaveToBinary(stream);
            PatchData.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// One-byte request carrying satId at offset 0; the _EXT class below also embeds it whole as a
    /// nested field.
    /// </summary>
    [DataItemAttribute("SIF_GET_SGEE_AGE_EXT", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE : BaseDataItem
    {
        [DataItemAttribute("SatID", "satellite id for which sgee age is requested")]
        public tMIVOMEX_UINT8 satId = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            // Offset 0 for the only field.
            satId.FromNative(nativePointer_0, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            satId.ToNative(nativePointer_0);
        }
        public override int GetNativeSize()
        {
            // This 1 also places the following field of the _EXT class at offset 2, so changing it
            // shifts that layout.
            return 1;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {

            // Parses one entry through the caller's index pointer.
            if (!satId.LoadFromStringList(strings, index))
                return false;
            return true;

        }
        public override void SaveToStringList(IList<string> strings)
        {
            satId.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE _tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE = obj as tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE;
            if (_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE == null)
                return false;
            if (!satId.Equals(_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE.satId))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(satId);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads one byte from the stream's current position.
            if (!satId.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            satId.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Three-byte wrapper: nav_system at offset 0, a whole tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE at
    /// offset 1 and reserved at offset 2. Each method treats the nested message like any other
    /// field, so its satId is handled between the two outer bytes.
    /// </summary>
    [DataItemAttribute("SIF_GET_SGEE_AGE_EXT", "")]
    public unsafe class tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Nested message with no DataItemAttribute; its one-byte native size is what puts reserved
        /// at offset 2, so if that class grows, the offsets and size here must move with it.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE ssbMsg = new tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT()
        {
        }
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            nav_system.FromNative(nativePointer_0, fullNativeSize);
            // +1 steps past the one-byte nav_system.
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 1);
            ssbMsg.FromNative(nativePointer_1, fullNativeSize);
            // 2 = 1 for nav_system + 1 for the nested message.
            IntPtr nativePointer_2 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 2);
            reserved.FromNative(nativePointer_2, fullNativeSize);
        }
        public override void ToNative(System.IntPtr native)
        {
            IntPtr nativePointer_0 = new System.IntPtr(native.ToPointer());
            nav_system.ToNative(nativePointer_0);
            IntPtr nativePointer_1 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 1);
            ssbMsg.ToNative(nativePointer_1);
            IntPtr nativePointer_2 = new System.IntPtr((((System.Byte*)(native.ToPointer()))) + 2);
            reserved.ToNative(nativePointer_2);
        }
        public override int GetNativeSize()
        {
            // 1 + 1 + 1 = 3.
            return 3;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index))
                return false;
            // The nested message reads its satId through the same index pointer, so its entry sits
            // between the nav_system and reserved entries in the list.
            if (!ssbMsg.LoadFromStringList(strings, index))
                return false;
            if (!reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            // The nested message appends its own entries here, keeping the same order
            // LoadFromStringList expects.
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT _tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT = obj as tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT;
            if (_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT == null)
                return false;
            if (!nav_system.Equals(_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT.nav_system))
                return false;
            // The nested Equals runs its own type check and satId comparison.
            if (!ssbMsg.Equals(_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT.ssbMsg))
                return false;
            if (!reserved.Equals(_tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT.reserved))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> _item = new List<BaseDataItem>();
            _item.Add(nav_system);
            // The nested message appears as one child, not as its satId, so the child tree keeps
            // the nesting.
            _item.Add(ssbMsg);
            _item.Add(reserved);
            return _item;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            // The nested message reads its byte from the stream between nav_system and reserved.
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Write order nav_system, nested message, reserved mirrors LoadFromBinary.
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}
