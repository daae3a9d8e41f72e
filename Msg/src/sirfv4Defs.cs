/*
 * Defines fixed-layout message payloads and the message classes that tie each payload to a numeric
 * message ID and sub-ID. Each payload derives from BaseDataItem and converts itself four ways: to
 * and from native memory at hard-coded byte offsets, an ordered string list, a binary stream, and
 * a list of child items. Every converter in a class visits the fields in the same declaration
 * order, so what one method writes the matching method reads back. Nested payloads hand the work
 * to their own fields, so an outer layout is built from its children's layouts. Each Message_X_Y
 * class passes its ID pair both to MessageAttribute and to the BaseMessage constructor, and holds
 * one Data instance that GetData returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;


namespace Msg
{
    /// <summary>
    /// Places a tSIRF_MSG_SSB_HOST_RCV_PKT_DATA payload between a one-byte nav_system field and a
    /// one-byte reserved field, giving a 604-byte native block.
    /// </summary>
    [DataItemAttribute("HOST_RCV_PKT_DATA_EXT", "")]
    public class tSIRF_MSG_SSB_HOST_RCV_PKT_DATA_EXT : BaseDataItem
    {
        public tSIRF_MSG_SSB_HOST_RCV_PKT_DATA_EXT() { }


        [DataItemAttribute("NAV_SYS", "")]
        public tSIRF_UINT8 nav_system = new tSIRF_UINT8();

        /// <summary>
        /// The nested payload starts at native offset 4, and reserved starts at 600, so the layout
        /// leaves this child at most 596 bytes. If the child's native size changes, the offset 600
        /// in both FromNative and ToNative and the 604 in GetNativeSize must change with it.
        /// </summary>
        public tSIRF_MSG_SSB_HOST_RCV_PKT_DATA ssbMsg = new tSIRF_MSG_SSB_HOST_RCV_PKT_DATA();

        [DataItemAttribute("Reserved", "")]
        public tSIRF_UINT8 reserved = new tSIRF_UINT8();

        /// <summary>
        /// Reads each field from a fixed offset off the same base pointer. fullNativeSize is passed
        /// unchanged to every child rather than cut down to the child's own size.
        /// </summary>
        override unsafe public void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)nav_system).FromNative(now, fullNativeSize);
            System.IntPtr now1;
            // Offset 4 rather than 1 means bytes 1 to 3 belong to no field. They are skipped when
            // reading and are never written by ToNative, so they keep whatever the caller's buffer
            // already held.
            now1 = new System.IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.FromNative(now1, fullNativeSize);
            System.IntPtr now2;
            // With reserved being one byte at offset 600, bytes 601 to 603 are trailing bytes that
            // are counted only by GetNativeSize.
            now2 = new System.IntPtr((byte*)native.ToPointer() + 600);
            ((tSIRF_UINT8)reserved).FromNative(now2, fullNativeSize);
        }

        /// <summary>
        /// Writes the fields at exactly the offsets FromNative reads from. The caller must supply a
        /// buffer of at least GetNativeSize() bytes, because the offsets are used here without any
        /// bounds check.
        /// </summary>
        override unsafe public void ToNative(System.IntPtr native)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)nav_system).ToNative(now);
            System.IntPtr now1;
            now1 = new System.IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.ToNative(now1);
            System.IntPtr now2;
            now2 = new System.IntPtr((byte*)native.ToPointer() + 600);
            ((tSIRF_UINT8)reserved).ToNative(now2);
        }

        override public int GetNativeSize()
        {
            // Worked example: 4 bytes up to the nested payload, plus 596 for the payload, plus 1
            // for reserved, plus 3 trailing bytes, gives 604.
            return 604;
        }


        /// <summary>
        /// Every child gets the same index pointer, so the children take strings one after another
        /// in declaration order, and that order must match SaveToStringList. Loading stops at the
        /// first child that returns false. Children already loaded keep their new values and are
        /// not restored.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override unsafe public bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!((SimpleDataItem)nav_system).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!(ssbMsg.LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!((SimpleDataItem)reserved).LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the fields in the order LoadFromStringList reads them. The nested payload writes
        /// all of its entries inline, and no count or separator marks where it starts or ends.
        /// </summary>
        override public void SaveToStringList(IList<String> strings)
        {
            ((SimpleDataItem)nav_system).SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            ((SimpleDataItem)reserved).SaveToStringList(strings);
        }



        /// <summary>
        /// Returns false when obj is null or is not this type. Otherwise each field is compared
        /// with its own Equals, and the comparison stops at the first field that differs.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_HOST_RCV_PKT_DATA_EXT ob = obj as tSIRF_MSG_SSB_HOST_RCV_PKT_DATA_EXT;
            if (ob == null)
            {
                return false;
            }
            if (!nav_system.Equals(ob.nav_system))
                return false;
            if (!ssbMsg.Equals(ob.ssbMsg))
                return false;
            if (!reserved.Equals(ob.reserved))
                return false;
            return true;
        }


        /// <summary>
        /// Builds a new list on every call, but the list holds the live field objects, so changes
        /// made through it change this payload. The order matches the serializers.
        /// </summary>
        override public IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(nav_system);
            childs.Add(ssbMsg);
            childs.Add(reserved);
            return childs;
        }

        /// <summary>
        /// Reads in the same order SaveToBinary writes, and returns false at the first child that
        /// fails without resetting the fields read before it. Native offsets and padding play no
        /// part here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)nav_system).LoadFromBinary(stream))
            {
                return false;
            }
            if (!ssbMsg.LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)reserved).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The stream gets only the three fields in declaration order. The skipped native bytes are
        /// not fields, so they do not appear in the binary form.
        /// </summary>
        override public void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)nav_system).SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            ((SimpleDataItem)reserved).SaveToBinary(stream);
        }

    }
    //class tSIRF_MSG_SSB_HOST_RCV_PKT_DATA_EXT
    [DataItemAttribute("TRK_HW_TEST_CONFIG", "")]
    public class tSIRF_MSG_SSB_TRK_HW_TEST_CONFIG : BaseDataItem
    {
        public tSIRF_MSG_SSB_TRK_HW_TEST_CONFIG() { }


        /// <summary>
        /// Per its own description, 0 leaves the setting as it is, 1 enables it and 2 disables it.
        /// Nothing here checks that range, so any byte value is stored and sent unchanged.
        /// </summary>
        [DataItemAttribute("RF Test Point", "RF Test Point   0=Ignore, 1=Enable, 2=Disable")]
        public tSIRF_UINT8 RFTestPoint = new tSIRF_UINT8();

        /// <summary>
        /// Uses the same 0, 1, 2 convention as RFTestPoint, and also has no range check.
        /// </summary>
        [DataItemAttribute("INT CPU Pause", "INT_CPUPause      0=Ignore, 1=Enable, 2=Disable")]
        public tSIRF_UINT8 INTCpuPause = new tSIRF_UINT8();

        /// <summary>
        /// The two one-byte fields are packed with no gap, at offsets 0 and 1.
        /// </summary>
        override unsafe public void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)RFTestPoint).FromNative(now, fullNativeSize);
            System.IntPtr now1;
            now1 = new System.IntPtr((byte*)native.ToPointer() + 1);
            ((tSIRF_UINT8)INTCpuPause).FromNative(now1, fullNativeSize);
        }

        /// <summary>
        /// Writes both bytes at the same offsets FromNative reads, so a 2-byte buffer is enough.
        /// </summary>
        override unsafe public void ToNative(System.IntPtr native)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)RFTestPoint).ToNative(now);
            System.IntPtr now1;
            now1 = new System.IntPtr((byte*)native.ToPointer() + 1);
            ((tSIRF_UINT8)INTCpuPause).ToNative(now1);
        }

        override public int GetNativeSize()
        {
            // 1 byte for RFTestPoint plus 1 byte for INTCpuPause gives 2, with no padding.
            return 2;
        }


        /// <summary>
        /// RFTestPoint is read before INTCpuPause from the shared index, and SaveToStringList
        /// writes them in that same order. If the first read fails, the second field is left
        /// untouched.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override unsafe public bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!((SimpleDataItem)RFTestPoint).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)INTCpuPause).LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        override public void SaveToStringList(IList<String> strings)
        {
            ((SimpleDataItem)RFTestPoint).SaveToStringList(strings);
            ((SimpleDataItem)INTCpuPause).SaveToStringList(strings);
        }



        /// <summary>
        /// Compares RFTestPoint and then INTCpuPause. Null or another type gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_TRK_HW_TEST_CONFIG ob = obj as tSIRF_MSG_SSB_TRK_HW_TEST_CONFIG;
            if (ob == null)
            {
                return false;
            }
            if (!RFTestPoint.Equals(ob.RFTestPoint))
                return false;
            if (!INTCpuPause.Equals(ob.INTCpuPause))
                return false;
            return true;
        }


        override public IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(RFTestPoint);
            childs.Add(INTCpuPause);
            return childs;
        }

        /// <summary>
        /// The binary order is RFTestPoint then INTCpuPause, the same as SaveToBinary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)RFTestPoint).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)INTCpuPause).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        override public void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)RFTestPoint).SaveToBinary(stream);
            ((SimpleDataItem)INTCpuPause).SaveToBinary(stream);
        }

    }
    //class tSIRF_MSG_SSB_TRK_HW_TEST_CONFIG
    [DataItemAttribute("DGPS Status Format", "")]
    public class tSIRF_MSG_SSB_DGPS_STATUS_inner : BaseDataItem
    {
        public tSIRF_MSG_SSB_DGPS_STATUS_inner() { }


        /// <summary>
        /// The attribute label differs from the field name, and the serializers use only the field.
        /// The label is metadata that no method here reads.
        /// </summary>
        [DataItemAttribute("Correction Age3", "")]
        public tSIRF_UINT8 prn = new tSIRF_UINT8();

        [DataItemAttribute("Correction Age4", "")]
        public tSIRF_INT16 cor = new tSIRF_INT16();

        override unsafe public void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)prn).FromNative(now, fullNativeSize);
            System.IntPtr now1;
            // cor is read at offset 2, so byte 1 belongs to no field. The one-byte prn, the
            // one-byte gap and the two-byte cor make a 4-byte record.
            now1 = new System.IntPtr((byte*)native.ToPointer() + 2);
            ((tSIRF_INT16)cor).FromNative(now1, fullNativeSize);
        }

        override unsafe public void ToNative(System.IntPtr native)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)prn).ToNative(now);
            System.IntPtr now1;
            // Writes cor at offset 2 and leaves byte 1 as the caller's buffer had it.
            now1 = new System.IntPtr((byte*)native.ToPointer() + 2);
            ((tSIRF_INT16)cor).ToNative(now1);
        }

        override public int GetNativeSize()
        {
            // 1 byte for prn, plus 1 unused byte, plus 2 bytes for cor, gives 4. Eighteen of these
            // records fill offsets 22 to 93 of tSIRF_MSG_SSB_DGPS_STATUS.
            return 4;
        }


        /// <summary>
        /// prn is read before cor from the shared index, and SaveToStringList writes them in that
        /// order.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override unsafe public bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!((SimpleDataItem)prn).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)cor).LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        override public void SaveToStringList(IList<String> strings)
        {
            ((SimpleDataItem)prn).SaveToStringList(strings);
            ((SimpleDataItem)cor).SaveToStringList(strings);
        }



        /// <summary>
        /// Compares prn and then cor. Null or another type gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_DGPS_STATUS_inner ob = obj as tSIRF_MSG_SSB_DGPS_STATUS_inner;
            if (ob == null)
            {
                return false;
            }
            if (!prn.Equals(ob.prn))
                return false;
            if (!cor.Equals(ob.cor))
                return false;
            return true;
        }


        override public IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(prn);
            childs.Add(cor);
            return childs;
        }

        /// <summary>
        /// Binary order is prn then cor. The unused native byte is not a field, so it never reaches
        /// the stream.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)prn).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)cor).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        override public void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)prn).SaveToBinary(stream);
            ((SimpleDataItem)cor).SaveToBinary(stream);
        }

    }
    //class tSIRF_MSG_SSB_DGPS_STATUS_inner
    [DataItemAttribute("DGPS Status Format", "")]
    public class tSIRF_MSG_SSB_DGPS_STATUS : BaseDataItem
    {
        public tSIRF_MSG_SSB_DGPS_STATUS() { }


        /// <summary>
        /// Its description says this field uses the SIRF_MSG_SSB_DGPS_SRC_&lt;flag&gt; values.
        /// Nothing here checks the value.
        /// </summary>
        [DataItemAttribute("DGPS Source", "Reuse the SIRF_MSG_SSB_DGPS_SRC_<flag> defines")]
        public tSIRF_UINT8 src = new tSIRF_UINT8();

        /// <summary>
        /// Eighteen one-byte entries at offsets 1 through 18, directly after src.
        /// </summary>
        [DataItemAttribute("Correction Age1", "")]
        public ArrayType<tSIRF_UINT8> cor_age = new ArrayType<tSIRF_UINT8>(18);

        /// <summary>
        /// Two one-byte entries at offsets 19 and 20.
        /// </summary>
        [DataItemAttribute("Correction Age2", "")]
        public ArrayType<tSIRF_UINT8> reserved = new ArrayType<tSIRF_UINT8>(2);

        /// <summary>
        /// Eighteen tSIRF_MSG_SSB_DGPS_STATUS_inner records of 4 bytes each, starting at offset 22.
        /// </summary>
        [DataItemAttribute("Correction Age5", "")]
        public ArrayType<tSIRF_MSG_SSB_DGPS_STATUS_inner> corrections = new ArrayType<tSIRF_MSG_SSB_DGPS_STATUS_inner>(18);

        /// <summary>
        /// Reads src and then hands each array its start address. The arrays lay out their own
        /// elements from that address, and fullNativeSize is passed to each array unchanged.
        /// </summary>
        override unsafe public void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)src).FromNative(now, fullNativeSize);
            System.IntPtr now1;
            now1 = new System.IntPtr((byte*)native.ToPointer() + 1);
            cor_age.FromNative(now1, fullNativeSize);
            System.IntPtr now2;
            now2 = new System.IntPtr((byte*)native.ToPointer() + 19);
            reserved.FromNative(now2, fullNativeSize);
            System.IntPtr now3;
            // Offset 22 rather than 21 means byte 21 belongs to no field. In the first record, prn
            // lands at 22 and cor at 24.
            now3 = new System.IntPtr((byte*)native.ToPointer() + 22);
            corrections.FromNative(now3, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same four offsets FromNative reads. Byte 21 and the unused byte inside
        /// each record are left as the buffer had them.
        /// </summary>
        override unsafe public void ToNative(System.IntPtr native)
        {
            System.IntPtr now;
            now = new System.IntPtr(native.ToPointer());
            ((tSIRF_UINT8)src).ToNative(now);
            System.IntPtr now1;
            now1 = new System.IntPtr((byte*)native.ToPointer() + 1);
            cor_age.ToNative(now1);
            System.IntPtr now2;
            now2 = new System.IntPtr((byte*)native.ToPointer() + 19);
            reserved.ToNative(now2);
            System.IntPtr now3;
            now3 = new System.IntPtr((byte*)native.ToPointer() + 22);
            corrections.ToNative(now3);
        }

        override public int GetNativeSize()
        {
            // Worked example: 1 for src, plus 18 for cor_age, plus 2 for reserved, plus 1 unused
            // byte, plus 18 × 4 for corrections, gives 94.
            return 94;
        }


        /// <summary>
        /// All four children share one index cursor in declaration order, so each array reads its
        /// elements from wherever the previous child stopped. A failure stops the load and leaves
        /// the earlier fields with their new values.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override unsafe public bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!((SimpleDataItem)src).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!(cor_age.LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(reserved.LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(corrections.LoadFromStringList(strings, index)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes src, then the cor_age entries, the reserved entries and the corrections in that
        /// order, which is the sequence LoadFromStringList expects.
        /// </summary>
        override public void SaveToStringList(IList<String> strings)
        {
            ((SimpleDataItem)src).SaveToStringList(strings);
            cor_age.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
            corrections.SaveToStringList(strings);
        }



        /// <summary>
        /// Each array is compared as a whole through ArrayType.Equals, in declaration order, and
        /// the first mismatch returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_DGPS_STATUS ob = obj as tSIRF_MSG_SSB_DGPS_STATUS;
            if (ob == null)
            {
                return false;
            }
            if (!src.Equals(ob.src))
                return false;
            if (!cor_age.Equals(ob.cor_age))
                return false;
            if (!reserved.Equals(ob.reserved))
                return false;
            if (!corrections.Equals(ob.corrections))
                return false;
            return true;
        }


        /// <summary>
        /// Each array goes into the list as a single child, not element by element, so callers that
        /// walk the list see four items.
        /// </summary>
        override public IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(src);
            childs.Add(cor_age);
            childs.Add(reserved);
            childs.Add(corrections);
            return childs;
        }

        /// <summary>
        /// Reads src and then each array from the stream in declaration order, and returns false at
        /// the first child that fails.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute (System.Runtime.InteropServices.UnmanagedType.U1)]
        override public bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)src).LoadFromBinary(stream))
            {
                return false;
            }
            if (!(cor_age.LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(reserved.LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(corrections.LoadFromBinary(stream)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads. Offsets and unused bytes do not affect
        /// the stream.
        /// </summary>
        override public void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)src).SaveToBinary(stream);
            cor_age.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
            corrections.SaveToBinary(stream);
        }

    }
    //class tSIRF_MSG_SSB_DGPS_STATUS



    [MessageAttribute(0, 1, "SIRF_MSG_SSB_BAD_PACKET_DATA")]
    public class Message_0_1 : Msg.BaseMessage
    {
        /// <summary>
        /// Message 0/1 has no payload, so its Data is an EmptyData instance.
        /// </summary>
        public Msg.EmptyData Data = new Msg.EmptyData();

        /// <summary>
        /// The pair (0, 1) appears both in the attribute and in the base constructor call. The two
        /// must match, or the attribute metadata and the instance's own ID will disagree.
        /// </summary>
        public Message_0_1()
            : base(0, 1, Msg.Factory.Instance())
        {  }

        /// <summary>
        /// Returns the Data field itself rather than a copy, so edits to the returned item change
        /// this message's payload.
        /// </summary>
        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Message 0/2 also uses EmptyData, so it carries no payload.
    /// </summary>
    [MessageAttribute(0, 2, "SIRF_MSG_SSB_UNKNOWN_MESSAGE_DATA")]
    public class Message_0_2 : Msg.BaseMessage
    {
        public Msg.EmptyData Data = new Msg.EmptyData();

        public Message_0_2()
            : base(0, 2, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Each message from here on repeats the same pattern: an ID pair in the attribute, the same
    /// pair passed to the base constructor, and GetData returning the one Data field.
    /// </summary>
    [MessageAttribute(2, 0, "SIRF_MSG_SSB_MEASURED_NAVIGATION")]
    public class Message_2_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_MEASURED_NAVIGATION Data = new tSIRF_MSG_SSB_MEASURED_NAVIGATION();

        public Message_2_0()
            : base(2, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(4, 0, "SIRF_MSG_SSB_MEASURED_TRACKER")]
    public class Message_4_0 : Msg.BaseMessage
    {
        public Msg.tSIRF_MSG_SSB_MEASURED_TRACKER Data = new Msg.tSIRF_MSG_SSB_MEASURED_TRACKER();

        public Message_4_0()
            : base(4, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(6, 0, "SIRF_MSG_SSB_SW_VERSION")]
    public class Message_6_0 : Msg.BaseMessage
    {
        public Msg.tSIRF_MSG_SSB_SW_VERSION Data = new Msg.tSIRF_MSG_SSB_SW_VERSION();

        public Message_6_0()
            : base(6, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(7, 0, "SIRF_MSG_SSB_CLOCK_STATUS")]
    public class Message_7_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_CLOCK_STATUS Data = new tSIRF_MSG_SSB_CLOCK_STATUS();

        public Message_7_0()
            : base(7, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(8, 0, "SIRF_MSG_SSB_50BPS_DATA")]
    public class Message_8_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_50BPS_DATA Data = new tSIRF_MSG_SSB_50BPS_DATA();

        public Message_8_0()
            : base(8, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(10, 0, "SIRF_MSG_SSB_ERROR")]
    public class Message_10_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_ERROR Data = new tSIRF_MSG_SSB_ERROR();

        public Message_10_0()
            : base(10, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(11, 0, "SIRF_MSG_SSB_ACK")]
    public class Message_11_0 : Msg.BaseMessage
    {
        /// <summary>
        /// The payload type is referred to without the Msg. prefix, which is the same type because
        /// the class sits inside namespace Msg.
        /// </summary>
        public tSIRF_MSG_SSB_ACK Data = new tSIRF_MSG_SSB_ACK();

        public Message_11_0()
            : base(11, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(12, 0, "SIRF_MSG_SSB_NAK")]
    public class Message_12_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_NAK Data = new tSIRF_MSG_SSB_NAK();

        public Message_12_0()
            : base(12, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(13, 0, "SIRF_MSG_SSB_VISIBILITY_LIST")]
    public class Message_13_0 : Msg.BaseMessage
    {
        public Msg.tSIRF_MSG_SSB_VISIBILITY_LIST Data = new Msg.tSIRF_MSG_SSB_VISIBILITY_LIST();

        public Message_13_0()
            : base(13, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(14, 0, "SIRF_MSG_SSB_ALMANAC")]
    public class Message_14_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_ALMANAC Data = new tSIRF_MSG_SSB_ALMANAC();

        public Message_14_0()
            : base(14, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(15, 0, "SIRF_MSG_SSB_EPHEMERIS")]
    public class Message_15_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_EPHEMERIS Data = new tSIRF_MSG_SSB_EPHEMERIS();

        public Message_15_0()
            : base(15, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(17, 0, "SIRF_MSG_SSB_RTCM")]
    public class Message_17_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_RTCM Data = new tSIRF_MSG_SSB_RTCM();

        public Message_17_0()
            : base(17, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(18, 0, "SIRF_MSG_SSB_OK_TO_SEND")]
    public class Message_18_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_OK_TO_SEND Data = new tSIRF_MSG_SSB_OK_TO_SEND();

        public Message_18_0()
            : base(18, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(19, 0, "SIRF_MSG_SSB_RECEIVER_PARAMS")]
    public class Message_19_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_RECEIVER_PARAMS Data = new tSIRF_MSG_SSB_RECEIVER_PARAMS();

        public Message_19_0()
            : base(19, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(20, 0, "SIRF_MSG_SSB_TEST_MODE_DATA")]
    public class Message_20_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_TEST_MODE_DATA Data = new tSIRF_MSG_SSB_TEST_MODE_DATA();

        public Message_20_0()
            : base(20, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Uses the same tSIRF_MSG_SSB_ALMANAC payload as message 14/0, so ID 26/1 and ID 14/0 share
    /// one data layout and differ only in their ID pair.
    /// </summary>
    [MessageAttribute(26, 1, "SIRF_MSG_SSB_QZSS_ALMANAC_RSP")]
    public class Message_26_1 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_ALMANAC Data = new tSIRF_MSG_SSB_ALMANAC();

        public Message_26_1()
            : base(26, 1, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Carries the tSIRF_MSG_SSB_DGPS_STATUS payload defined above. Its 94-byte native size and
    /// field order come from that class.
    /// </summary>
    [MessageAttribute(27, 0, "SIRF_MSG_SSB_DGPS_STATUS")]
    public class Message_27_0 : Msg.BaseMessage
    {
        public Msg.tSIRF_MSG_SSB_DGPS_STATUS Data = new Msg.tSIRF_MSG_SSB_DGPS_STATUS();

        public Message_27_0()
            : base(27, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Messages 28 through 31 each carry their own payload type and all use sub-ID 0.
    /// </summary>
    [MessageAttribute(28, 0, "SIRF_MSG_SSB_NL_MEAS_DATA")]
    public class Message_28_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_NL_MEAS_DATA Data = new tSIRF_MSG_SSB_NL_MEAS_DATA();

        public Message_28_0()
            : base(28, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(29, 0, "SIRF_MSG_SSB_NL_DGPS_DATA")]
    public class Message_29_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_NL_DGPS_DATA Data = new tSIRF_MSG_SSB_NL_DGPS_DATA();

        public Message_29_0()
            : base(29, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(30, 0, "SIRF_MSG_SSB_NL_SV_STATE_DATA")]
    public class Message_30_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_NL_SV_STATE_DATA Data = new tSIRF_MSG_SSB_NL_SV_STATE_DATA();

        public Message_30_0()
            : base(30, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(31, 0, "SIRF_MSG_SSB_NL_INIT_DATA")]
    public class Message_31_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_NL_INIT_DATA Data = new tSIRF_MSG_SSB_NL_INIT_DATA();

        public Message_31_0()
            : base(31, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(41, 0, "SIRF_MSG_SSB_GEODETIC_NAVIGATION")]
    public class Message_41_0 : Msg.BaseMessage
    {
        public Msg.tSIRF_MSG_SSB_GEODETIC_NAVIGATION Data = new Msg.tSIRF_MSG_SSB_GEODETIC_NAVIGATION();

        public Message_41_0()
            : base(41, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(45, 0, "SIRF_MSG_SSB_ADC_ODOMETER_DATA")]
    public class Message_45_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_ADC_ODOMETER_DATA Data = new tSIRF_MSG_SSB_ADC_ODOMETER_DATA();

        public Message_45_0()
            : base(45, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(46, 0, "SIRF_MSG_SSB_TEST_MODE_DATA_3")]
    public class Message_46_0 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_TEST_MODE_DATA_3 Data = new tSIRF_MSG_SSB_TEST_MODE_DATA_3();

        public Message_46_0()
            : base(46, 0, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// Messages 48/1, 48/2, 48/3 and 48/5 share ID 48 and differ only in sub-ID. Each must keep the
    /// same sub-ID in its attribute and in its constructor call.
    /// </summary>
    [MessageAttribute(48, 1, "SIRF_MSG_SSB_DR_NAV_STATUS")]
    public class Message_48_1 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_DR_NAV_STATUS Data = new tSIRF_MSG_SSB_DR_NAV_STATUS();

        public Message_48_1()
            : base(48, 1, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(48, 2, "SIRF_MSG_SSB_DR_NAV_STATE")]
    public class Message_48_2 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_DR_NAV_STATE Data = new tSIRF_MSG_SSB_DR_NAV_STATE();

        public Message_48_2()
            : base(48, 2, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    [MessageAttribute(48, 3, "SIRF_MSG_SSB_DR_NAV_SUBSYS")]
    public class Message_48_3 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_DR_NAV_SUBSYS Data = new tSIRF_MSG_SSB_DR_NAV_SUBSYS();

        public Message_48_3()
            : base(48, 3, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }
    /// <summary>
    /// The last registered message, 48/5. It follows the same pattern: the attribute and the
    /// constructor use the same pair, and GetData returns the live Data instance.
    /// </summary>
    [MessageAttribute(48, 5, "SIRF_MSG_SSB_DR_VALID")]
    public class Message_48_5 : Msg.BaseMessage
    {
        public tSIRF_MSG_SSB_DR_VALID Data = new tSIRF_MSG_SSB_DR_VALID();

        public Message_48_5()
            : base(48, 5, Msg.Factory.Instance())
        {  }

        public override BaseDataItem GetData()
        {
            return Data;
        }

    }



}
