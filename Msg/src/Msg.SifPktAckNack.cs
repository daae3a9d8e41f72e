/*
 * Four message payloads convert between native memory blocks, lists of strings, binary streams and
 * lists of child items. Each class keeps its fields as BaseDataItem members, and every operation
 * walks those fields in the same declared order, leaving the actual reading and writing to each
 * field. FromNative and ToNative place fields at hard-coded byte offsets, and the last field's end
 * must agree with the number GetNativeSize returns. The string and binary loaders call each field
 * in turn and stop at the first one that reports failure. Two classes pair a count field with a
 * fixed-capacity byte array that is handed that field in the constructor.
 */
namespace Msg
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Native layout is 12 bytes of header then a 2000-byte data array: offsets 0, 2, 4, 8 and 10,
    /// with byte 1 left as a gap between the 1-byte NVMID and the 2-byte size.
    /// </summary>
    [DataItemAttribute("GNSS SIF Update File Content", "")]
    public class tMIVOMEX_MSG_SSB_SIF_STR_PKT_DATA : BaseDataItem
    {
        [DataItemAttribute("NMVID", "Storage ID")]
        public tMIVOMEX_UINT8 NVMID;

        /// <summary>
        /// This object is handed to the data array in the constructor, so it is the same instance
        /// the array was built with; assigning a new object here later would break that link.
        /// </summary>
        [DataItemAttribute("Size", "Data size")]
        public tMIVOMEX_UINT16 size;

        [DataItemAttribute("Offset", "Offset in Storage")]
        public tMIVOMEX_UINT32 offset;

        [DataItemAttribute("Sequence Number", "Packet sequence number")]
        public tMIVOMEX_UINT16 seqNum;

        /// <summary>
        /// Holds up to 2000 bytes in native form, starting at byte 10.
        /// </summary>
        [DataItemAttribute("Data", "Received data")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> data;

        /// <summary>
        /// Fields are created before data because data's constructor receives the already-built
        /// size object; reordering would pass null.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_STR_PKT_DATA()
		{
            NVMID = new tMIVOMEX_UINT8();
            size = new tMIVOMEX_UINT16();
            offset = new tMIVOMEX_UINT32();
            seqNum = new tMIVOMEX_UINT16();
            data = new ArrayTypeVariable<tMIVOMEX_UINT8>(2000, size);
        }

        /// <summary>
        /// Every field receives the same fullNativeSize, the size of the whole native block rather
        /// than what remains after its offset.
        /// </summary>
        public override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            NVMID.FromNative((IntPtr)offsetptr, fullNativeSize);
            // Offset 2, not 1, because byte 1 is a gap after the 1-byte NVMID.
            offsetptr = native + 2;
            size.FromNative((IntPtr)offsetptr, fullNativeSize);
            // The 4-byte offset field sits at 4; with size at 2 taking two bytes, no gap is needed
            // here.
            offsetptr = native + 4;
            offset.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 8;
            seqNum.FromNative((IntPtr)offsetptr, fullNativeSize);
            // Data starts right after the 2-byte seqNum at 8, so 8 + 2 = 10.
            offsetptr = native + 10;
            data.FromNative((IntPtr)offsetptr, fullNativeSize);
        }

        /// <summary>
        /// Writes the fields at the same offsets FromNative reads them from; the caller's block
        /// must hold at least GetNativeSize bytes, since data alone reaches byte 2010.
        /// </summary>
        public override void ToNative(IntPtr native)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            NVMID.ToNative((IntPtr)offsetptr);
            offsetptr = native + 2;
            size.ToNative((IntPtr)offsetptr);
            offsetptr = native + 4;
            offset.ToNative((IntPtr)offsetptr);
            offsetptr = native + 8;
            seqNum.ToNative((IntPtr)offsetptr);
            offsetptr = native + 10;
            data.ToNative((IntPtr)offsetptr);
        }

        /// <summary>
        /// The fields end at 10 + 2000 = 2010 bytes, and 2012 rounds that up to a multiple of four,
        /// matching the 4-byte offset field's alignment.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return (2012);
        }

        /// <summary>
        /// index is shared by reference, so each field reads from where the previous one stopped.
        /// On the first failure this returns false at once; fields loaded before it keep what their
        /// own load set and index is left wherever the failing field put it.
        /// </summary>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            if (!NVMID.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!size.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!offset.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!seqNum.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!data.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends in the same order LoadFromStringList reads, so a saved list loads back field by
        /// field.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            NVMID.SaveToStringList(strings);
            size.SaveToStringList(strings);
            offset.SaveToStringList(strings);
            seqNum.SaveToStringList(strings);
            data.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for any object that is not this exact message type, then
        /// compares field by field and stops at the first difference.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_STR_PKT_DATA other = obj as tMIVOMEX_MSG_SSB_SIF_STR_PKT_DATA;
            if (other == null)
            {
                return false;
            }
            if (NVMID.Equals(other.NVMID) == false)
            {
                return false;
            }
            if (size.Equals(other.size) == false)
            {
                return false;
            }
            if (offset.Equals(other.offset) == false)
            {
                return false;
            }
            if (seqNum.Equals(other.seqNum) == false)
            {
                return false;
            }
            if (data.Equals(other.data) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, but the items are the live field objects, so changes
        /// made through them alter this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> dataItemsList = new List<BaseDataItem>();
            dataItemsList.Add(NVMID);
            dataItemsList.Add(size);
            dataItemsList.Add(offset);
            dataItemsList.Add(seqNum);
            dataItemsList.Add(data);
            return dataItemsList;
        }

        /// <summary>
        /// Reads fields in the same order SaveToBinary writes them; a failure part-way leaves the
        /// earlier fields already loaded and the stream already advanced past them.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!NVMID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!size.LoadFromBinary(stream))
            {
                return false;
            }
            if (!offset.LoadFromBinary(stream))
            {
                return false;
            }
            if (!seqNum.LoadFromBinary(stream))
            {
                return false;
            }
            if (!data.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order must match LoadFromBinary, or a round trip would assign bytes to the wrong fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            NVMID.SaveToBinary(stream);
            size.SaveToBinary(stream);
            offset.SaveToBinary(stream);
            seqNum.SaveToBinary(stream);
            data.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Native layout is a 4-byte count at offset 0 followed by a 512-byte buffer at offset 4, so 4
    /// + 512 = 516 with no gaps.
    /// </summary>
    [DataItemAttribute("EE_FILE_PART_EXT", "")]
    public class tMIVOMEX_MSG_SSB_EE_FILE_PART : BaseDataItem
    {
        /// <summary>
        /// Same object that buff is constructed with, so the count and the array share one
        /// instance.
        /// </summary>
        [DataItemAttribute("Buffer Size", "")]
        public tMIVOMEX_UINT32 buffSize;

        [DataItemAttribute("Buffer", "Correct this buffer size should match with downloader buffer")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> buff;

        /// <summary>
        /// Builds the count once in a local and gives that single instance both to buffSize and to
        /// the array, so both names refer to one object.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_FILE_PART()
		{
            tMIVOMEX_UINT32 _buff_size = new tMIVOMEX_UINT32();
            buffSize = _buff_size;
            buff = new ArrayTypeVariable<tMIVOMEX_UINT8>(512, _buff_size);
        }

        /// <summary>
        /// Passes fullNativeSize unchanged to both fields, as the payload classes above do.
        /// </summary>
        public override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            buffSize.FromNative((IntPtr)offsetptr, fullNativeSize);
            // The buffer starts right after the 4-byte count.
            offsetptr = native + 4;
            buff.FromNative((IntPtr)offsetptr, fullNativeSize);
        }

        /// <summary>
        /// The destination block must hold 516 bytes, since the buffer runs from byte 4 to byte
        /// 516.
        /// </summary>
        public override void ToNative(IntPtr native)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            buffSize.ToNative((IntPtr)offsetptr);
            offsetptr = native + 4;
            buff.ToNative((IntPtr)offsetptr);
        }

        /// <summary>
        /// 4 bytes of count plus 512 bytes of buffer.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return (516);
        }

        /// <summary>
        /// Loads the count before the buffer, matching SaveToStringList, and stops with false at
        /// the first field that fails.
        /// </summary>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            if (!buffSize.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!buff.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same order LoadFromStringList expects.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            buffSize.SaveToStringList(strings);
            buff.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a different type gives false; otherwise both the count and the buffer must be
        /// equal.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EE_FILE_PART other = obj as tMIVOMEX_MSG_SSB_EE_FILE_PART;
            if (other == null)
            {
                return false;
            }
            if (buffSize.Equals(other.buffSize) == false)
            {
                return false;
            }
            if (buff.Equals(other.buff) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the live field objects in layout order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> dataItemsList = new List<BaseDataItem>();
            dataItemsList.Add(buffSize);
            dataItemsList.Add(buff);
            return dataItemsList;
        }

        /// <summary>
        /// Count first, then buffer; a failure on the count skips the buffer entirely.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!buffSize.LoadFromBinary(stream))
            {
                return false;
            }
            if (!buff.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            buffSize.SaveToBinary(stream);
            buff.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Native layout is three 1-byte fields at offsets 0, 1 and 2, a gap at byte 3, and a 2-byte
    /// reserved field at offset 4, giving 6 bytes.
    /// </summary>
    [DataItemAttribute("OSP ACK/NACK/ERROR Notification", "")]
    public class tMIVOMEX_MSG_SSB_ACKNACK_ERROR : BaseDataItem
    {
        /// <summary>
        /// Fields are created where they are declared, so the empty constructor still leaves every
        /// field non-null.
        /// </summary>
        [DataItemAttribute("Echo MID", " msg id of the acked/nacked message")]
        public tMIVOMEX_UINT8 msg_id = new tMIVOMEX_UINT8();
        [DataItemAttribute("Echo SID", " sub id of the acked/nacked message")]
        public tMIVOMEX_UINT8 sub_id = new tMIVOMEX_UINT8();
        [DataItemAttribute("ACK/NACK/ERROR", "")]
        public tMIVOMEX_UINT8 session_error_reason = new tMIVOMEX_UINT8();
        /// <summary>
        /// Read and written like any other field and included in equality, so two messages
        /// differing only here are not equal.
        /// </summary>
        [DataItemAttribute("Reserved", "reserved bytes")]
        public tMIVOMEX_UINT16 reserved = new tMIVOMEX_UINT16();

        public tMIVOMEX_MSG_SSB_ACKNACK_ERROR()
		{
        }

        /// <summary>
        /// Every field receives the whole block's size as fullNativeSize.
        /// </summary>
        public override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            msg_id.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 1;
            sub_id.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 2;
            session_error_reason.FromNative((IntPtr)offsetptr, fullNativeSize);
            // Offset 4, not 3, because byte 3 is a gap before the 2-byte reserved field.
            offsetptr = native + 4;
            reserved.FromNative((IntPtr)offsetptr, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads from; byte 3 is never written, so it keeps
        /// whatever the caller's block held.
        /// </summary>
        public override void ToNative(IntPtr native)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            msg_id.ToNative((IntPtr)offsetptr);
            offsetptr = native + 1;
            sub_id.ToNative((IntPtr)offsetptr);
            offsetptr = native + 2;
            session_error_reason.ToNative((IntPtr)offsetptr);
            offsetptr = native + 4;
            reserved.ToNative((IntPtr)offsetptr);
        }

        /// <summary>
        /// Reserved ends at 4 + 2 = 6 bytes.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return (6);
        }

        /// <summary>
        /// Loads the four fields in declared order and returns false at the first failure, with
        /// index advanced over whatever was consumed by then.
        /// </summary>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            if (!msg_id.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!sub_id.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!session_error_reason.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!reserved.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order matches LoadFromStringList.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            msg_id.SaveToStringList(strings);
            sub_id.SaveToStringList(strings);
            session_error_reason.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Every field, reserved included, must match; null or another type returns false.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_ACKNACK_ERROR other = obj as tMIVOMEX_MSG_SSB_ACKNACK_ERROR;
            if (other == null)
            {
                return false;
            }
            if (msg_id.Equals(other.msg_id) == false)
            {
                return false;
            }
            if (sub_id.Equals(other.sub_id) == false)
            {
                return false;
            }
            if (session_error_reason.Equals(other.session_error_reason) == false)
            {
                return false;
            }
            if (reserved.Equals(other.reserved) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the live field objects in layout order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> dataItemsList = new List<BaseDataItem>();
            dataItemsList.Add(msg_id);
            dataItemsList.Add(sub_id);
            dataItemsList.Add(session_error_reason);
            dataItemsList.Add(reserved);
            return dataItemsList;
        }

        /// <summary>
        /// Stops at the first failing field, leaving earlier fields loaded.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!msg_id.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sub_id.LoadFromBinary(stream))
            {
                return false;
            }
            if (!session_error_reason.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            msg_id.SaveToBinary(stream);
            sub_id.SaveToBinary(stream);
            session_error_reason.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }

	/// <summary>
	/// Native layout is eight 1-byte fields packed at offsets 0 through 7, with no gaps, for 8
	/// bytes in total.
	/// </summary>
	[DataItemAttribute("Position Request", "")]
    public class tMIVOMEX_MSG_SSB_POS_REQ : BaseDataItem
    {
        /// <summary>
        /// Each field is created at its declaration, so a newly constructed request has no null
        /// fields.
        /// </summary>
        [DataItemAttribute("POS_REQ_ID", "Position request identifier 0-255")]
        public tMIVOMEX_UINT8 pos_req_id = new tMIVOMEX_UINT8();
        [DataItemAttribute("NUM_FIXES", "Number of requested MS position (fixes)")]
        public tMIVOMEX_UINT8 num_fixes = new tMIVOMEX_UINT8();
        [DataItemAttribute("TIME_BTW_FIXES", "Time elapsed between fixes")]
        public tMIVOMEX_UINT8 time_btw_fixes = new tMIVOMEX_UINT8();
        [DataItemAttribute("HORI_ERROR_MAX", "Maximum requested horizontal error")]
        public tMIVOMEX_UINT8 hori_error_max = new tMIVOMEX_UINT8();
        [DataItemAttribute("VERT_ERROR_MAX", "Maximum requested vertical error")]
        public tMIVOMEX_UINT8 vert_error_max = new tMIVOMEX_UINT8();
        [DataItemAttribute("RESP_TIME_MAX", "Maximum response time")]
        public tMIVOMEX_UINT8 resp_time_max = new tMIVOMEX_UINT8();
        [DataItemAttribute("TIME_ACC_PRIORITY", "Time/accuracy priority")]
        public tMIVOMEX_UINT8 time_acc_priority = new tMIVOMEX_UINT8();
        [DataItemAttribute("LOCATION_METHOD", "GPS Location Method, as below")]
        public tMIVOMEX_UINT8 location_method = new tMIVOMEX_UINT8();
        
        public tMIVOMEX_MSG_SSB_POS_REQ()
		{
        }

        /// <summary>
        /// Each field takes one byte, so each offset is the previous one plus one; all of them
        /// receive the whole block's fullNativeSize.
        /// </summary>
        public override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            pos_req_id.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 1;
            num_fixes.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 2;
            time_btw_fixes.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 3;
            hori_error_max.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 4;
            vert_error_max.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 5;
            resp_time_max.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 6;
            time_acc_priority.FromNative((IntPtr)offsetptr, fullNativeSize);
            offsetptr = native + 7;
            location_method.FromNative((IntPtr)offsetptr, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, and the destination block must hold at least 8
        /// bytes.
        /// </summary>
        public override void ToNative(IntPtr native)
        {
            IntPtr offsetptr;

            offsetptr = native + 0;
            pos_req_id.ToNative((IntPtr)offsetptr);
            offsetptr = native + 1;
            num_fixes.ToNative((IntPtr)offsetptr);
            offsetptr = native + 2;
            time_btw_fixes.ToNative((IntPtr)offsetptr);
            offsetptr = native + 3;
            hori_error_max.ToNative((IntPtr)offsetptr);
            offsetptr = native + 4;
            vert_error_max.ToNative((IntPtr)offsetptr);
            offsetptr = native + 5;
            resp_time_max.ToNative((IntPtr)offsetptr);
            offsetptr = native + 6;
            time_acc_priority.ToNative((IntPtr)offsetptr);
            offsetptr = native + 7;
            location_method.ToNative((IntPtr)offsetptr);
        }

        /// <summary>
        /// Eight 1-byte fields at offsets 0 to 7 give 8 bytes.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return (8);
        }

        /// <summary>
        /// Reads the eight fields in declared order through the shared index and returns false at
        /// the first failure, keeping fields loaded before it.
        /// </summary>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            if (!pos_req_id.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!num_fixes.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!time_btw_fixes.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!hori_error_max.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!vert_error_max.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!resp_time_max.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!time_acc_priority.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!location_method.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order matches LoadFromStringList, so a saved list loads back into the same fields.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            pos_req_id.SaveToStringList(strings);
            num_fixes.SaveToStringList(strings);
            time_btw_fixes.SaveToStringList(strings);
            hori_error_max.SaveToStringList(strings);
            vert_error_max.SaveToStringList(strings);
            resp_time_max.SaveToStringList(strings);
            time_acc_priority.SaveToStringList(strings);
            location_method.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or another type returns false; otherwise all eight fields must match, checked in
        /// declared order.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_POS_REQ other = obj as tMIVOMEX_MSG_SSB_POS_REQ;
            if (other == null)
            {
                return false;
            }
            if (pos_req_id.Equals(other.pos_req_id) == false)
            {
                return false;
            }
            if (num_fixes.Equals(other.num_fixes) == false)
            {
                return false;
            }
            if (time_btw_fixes.Equals(other.time_btw_fixes) == false)
            {
                return false;
            }
            if (hori_error_max.Equals(other.hori_error_max) == false)
            {
                return false;
            }
            if (vert_error_max.Equals(other.vert_error_max) == false)
            {
                return false;
            }
            if (resp_time_max.Equals(other.resp_time_max) == false)
            {
                return false;
            }
            if (time_acc_priority.Equals(other.time_acc_priority) == false)
            {
                return false;
            }
            if (location_method.Equals(other.location_method) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the live field objects in layout order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> dataItemsList = new List<BaseDataItem>();
            dataItemsList.Add(pos_req_id);
            dataItemsList.Add(num_fixes);
            dataItemsList.Add(time_btw_fixes);
            dataItemsList.Add(hori_error_max);
            dataItemsList.Add(vert_error_max);
            dataItemsList.Add(resp_time_max);
            dataItemsList.Add(time_acc_priority);
            dataItemsList.Add(location_method);
            return dataItemsList;
        }

        /// <summary>
        /// Reads in the order SaveToBinary writes; a failure part-way leaves the stream advanced
        /// past the fields already read.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!pos_req_id.LoadFromBinary(stream))
            {
                return false;
            }
            if (!num_fixes.LoadFromBinary(stream))
            {
                return false;
            }
            if (!time_btw_fixes.LoadFromBinary(stream))
            {
                return false;
            }
            if (!hori_error_max.LoadFromBinary(stream))
            {
                return false;
            }
            if (!vert_error_max.LoadFromBinary(stream))
            {
                return false;
            }
            if (!resp_time_max.LoadFromBinary(stream))
            {
                return false;
            }
            if (!time_acc_priority.LoadFromBinary(stream))
            {
                return false;
            }
            if (!location_method.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order must match LoadFromBinary for a round trip to restore every field.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            pos_req_id.SaveToBinary(stream);
            num_fixes.SaveToBinary(stream);
            time_btw_fixes.SaveToBinary(stream);
            hori_error_max.SaveToBinary(stream);
            vert_error_max.SaveToBinary(stream);
            resp_time_max.SaveToBinary(stream);
            time_acc_priority.SaveToBinary(stream);
            location_method.SaveToBinary(stream);
        }
    }
}
