/*
 * Maps four fixed-layout native message structures to managed BaseDataItem objects whose fields
 * are themselves data items. Each class converts data in three ways: to and from raw memory at
 * hard-coded byte offsets (FromNative/ToNative), to and from a flat string list, and to and from a
 * binary stream. The string and stream forms visit the fields in declaration order. GetChildItems
 * exposes the same fields in that same order, and Equals compares them one by one. The almanac
 * message is the only one with an array part, and that array holds a reference to its count field,
 * so the two are created together.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;

    /// Total size is 1028 bytes
    [DataItem("Set Almanac Assist Data", "")]
    public class tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA : BaseDataItem
    {
        /// <summary>
        /// Reads each field from its own offset in the native block: the week number at 0, the
        /// count at 2 and the array at 4. No field reads byte 3. Every child receives
        /// fullNativeSize unchanged, not reduced by its offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            alm_week_num.FromNative(native, fullNativeSize);
            num_sv.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 2)), fullNativeSize);
            alm_params.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)), fullNativeSize);
        }

        /// <summary>
        /// Writes to the same offsets that FromNative reads. Byte 3 is not written, so it keeps
        /// whatever the destination buffer already held.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            alm_week_num.ToNative(native);
            num_sv.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 2)));
            alm_params.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)));
        }

        /// <summary>
        /// Returns the fixed value 1028 whatever num_sv holds. That is 4 header bytes plus the 1024
        /// bytes from offset 4 to the end, which hold the 32 array slots. Callers must size buffers
        /// for the full 1028 even when fewer satellites are listed.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 1028;
        }

        /// <summary>
        /// Each child reads from the shared index in turn and continues from where the previous
        /// child left it, so this order must match SaveToStringList. If a child fails, the method
        /// returns false, but fields loaded before it keep their new values.
        /// </summary>
        public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!alm_week_num.LoadFromStringList(strings, index)){return false;}
            if (!num_sv.LoadFromStringList(strings, index)){return false;}
            if (!alm_params.LoadFromStringList(strings, index)){return false;}

            return true;
        }

        /// <summary>
        /// Appends the fields in the order LoadFromStringList consumes them, so a saved list can be
        /// loaded back into a new instance.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            alm_week_num.SaveToStringList(strings);
            num_sv.SaveToStringList(strings);
            alm_params.SaveToStringList(strings);
        }

        /// <summary>
        /// The as cast yields null for null input or for an object of another type, so both cases
        /// return false. Otherwise the comparison stops at the first field that differs.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA other = obj as tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA;
            // do standard Object check and property check
            if (other == (tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA)null){return false;}

            if (!alm_week_num.Equals(other.alm_week_num)){return false;}
            if (!num_sv.Equals(other.num_sv)){return false;}
            if (!alm_params.Equals(other.alm_params)){return false;}

            return true;
        }

        /// <summary>
        /// Builds a new list on every call, in the same order as the serializers. The list holds
        /// the live field objects, so a change made through a child changes this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(alm_week_num);
            children.Add(num_sv);
            children.Add(alm_params);

            return children;
        }

        /// <summary>
        /// Reads the fields in declaration order and stops at the first child that fails. Fields
        /// read before the failure keep their new values.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!alm_week_num.LoadFromBinary(stream)){ return false;}
            if (!num_sv.LoadFromBinary(stream)){ return false;}
            if (!alm_params.LoadFromBinary(stream)){ return false;}
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads, which lets a written stream be read back
        /// into an instance.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            alm_week_num.SaveToBinary(stream);
            num_sv.SaveToBinary(stream);
            alm_params.SaveToBinary(stream);
        }

        public tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA()
            : base()
        {
            alm_week_num = new tMIVOMEX_UINT16();
            num_sv = new tMIVOMEX_UINT8();
            // Passes the num_sv object itself, along with a capacity of 32, so num_sv must be
            // assigned before this line. If num_sv is later replaced by a new object, the array
            // stays bound to the old one.
            alm_params = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_ALMANAC_PARAMETERS>(32, num_sv);
        }

        [DataItem("ALM_WEEK_NUM", "The GPS week number of the almanac")]
        public tMIVOMEX_UINT16 alm_week_num;
        [DataItem("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv;
        /// <summary>
        /// Created in the constructor rather than inline because a C# field initializer cannot
        /// refer to another instance field such as num_sv.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_ALMANAC_PARAMETERS> alm_params;
    }

    /// Total size is 28 bytes
    [DataItem("MPM Status EPH_Collection", "")]
    public class tMIVOMEX_MSG_SSB_MPM_STATUS_EPH : BaseDataItem
    {
        /// <summary>
        /// The offsets are consistent with natural alignment: 4-byte values sit at multiples of 4
        /// and 2-byte values at even offsets. As a result, no field reads bytes 2–3, 0xd, 0x12–0x13
        /// or 0x1a–0x1b.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            timeinFPMode.FromNative(native, fullNativeSize);
            svBitMaskBefore.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)), fullNativeSize);
            svBitMaskAfter.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 8)), fullNativeSize);
            navSuccess.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xc)), fullNativeSize);
            rtcUncAtWakeUp.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xe)), fullNativeSize);
            totalRtcCorr.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x10)), fullNativeSize);
            gpsTow.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x14)), fullNativeSize);
            unusedTokens.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x18)), fullNativeSize);
            trTemp.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x19)), fullNativeSize);
        }

        /// <summary>
        /// Writes to the same offsets that FromNative reads. The gap bytes are never written and
        /// keep whatever the destination held.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            timeinFPMode.ToNative(native);
            svBitMaskBefore.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)));
            svBitMaskAfter.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 8)));
            navSuccess.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xc)));
            rtcUncAtWakeUp.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xe)));
            totalRtcCorr.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x10)));
            gpsTow.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x14)));
            unusedTokens.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x18)));
            trTemp.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x19)));
        }

        /// <summary>
        /// 28 is 0x1c. The last field is one byte at 0x19 and ends at 0x1a, so the final two bytes
        /// are padding that rounds the block to a multiple of 4.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 28;
        }

        /// <summary>
        /// Each child continues from the index the previous one left, so this order must stay in
        /// step with SaveToStringList. A failure leaves the earlier fields already updated.
        /// </summary>
        public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!timeinFPMode.LoadFromStringList(strings, index)){return false;}
            if (!svBitMaskBefore.LoadFromStringList(strings, index)){return false;}
            if (!svBitMaskAfter.LoadFromStringList(strings, index)){return false;}
            if (!navSuccess.LoadFromStringList(strings, index)){return false;}
            if (!rtcUncAtWakeUp.LoadFromStringList(strings, index)){return false;}
            if (!totalRtcCorr.LoadFromStringList(strings, index)){return false;}
            if (!gpsTow.LoadFromStringList(strings, index)){return false;}
            if (!unusedTokens.LoadFromStringList(strings, index)){return false;}
            if (!trTemp.LoadFromStringList(strings, index)){return false;}

            return true;
        }

        /// <summary>
        /// Writes the fields in the order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            timeinFPMode.SaveToStringList(strings);
            svBitMaskBefore.SaveToStringList(strings);
            svBitMaskAfter.SaveToStringList(strings);
            navSuccess.SaveToStringList(strings);
            rtcUncAtWakeUp.SaveToStringList(strings);
            totalRtcCorr.SaveToStringList(strings);
            gpsTow.SaveToStringList(strings);
            unusedTokens.SaveToStringList(strings);
            trTemp.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for another type, and otherwise stops at the first field that
        /// differs.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_MPM_STATUS_EPH other = obj as tMIVOMEX_MSG_SSB_MPM_STATUS_EPH;
            // do standard Object check and property check
            if (other == (tMIVOMEX_MSG_SSB_MPM_STATUS_EPH)null){return false;}

            if (!timeinFPMode.Equals(other.timeinFPMode)){return false;}
            if (!svBitMaskBefore.Equals(other.svBitMaskBefore)){return false;}
            if (!svBitMaskAfter.Equals(other.svBitMaskAfter)){return false;}
            if (!navSuccess.Equals(other.navSuccess)){return false;}
            if (!rtcUncAtWakeUp.Equals(other.rtcUncAtWakeUp)){return false;}
            if (!totalRtcCorr.Equals(other.totalRtcCorr)){return false;}
            if (!gpsTow.Equals(other.gpsTow)){return false;}
            if (!unusedTokens.Equals(other.unusedTokens)){return false;}
            if (!trTemp.Equals(other.trTemp)){return false;}

            return true;
        }

        /// <summary>
        /// Returns a fresh list of the live field objects, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(timeinFPMode);
            children.Add(svBitMaskBefore);
            children.Add(svBitMaskAfter);
            children.Add(navSuccess);
            children.Add(rtcUncAtWakeUp);
            children.Add(totalRtcCorr);
            children.Add(gpsTow);
            children.Add(unusedTokens);
            children.Add(trTemp);

            return children;
        }

        /// <summary>
        /// Stops at the first failing child, leaving earlier fields changed. The order must match
        /// SaveToBinary.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!timeinFPMode.LoadFromBinary(stream)){ return false;}
            if (!svBitMaskBefore.LoadFromBinary(stream)){ return false;}
            if (!svBitMaskAfter.LoadFromBinary(stream)){ return false;}
            if (!navSuccess.LoadFromBinary(stream)){ return false;}
            if (!rtcUncAtWakeUp.LoadFromBinary(stream)){ return false;}
            if (!totalRtcCorr.LoadFromBinary(stream)){ return false;}
            if (!gpsTow.LoadFromBinary(stream)){ return false;}
            if (!unusedTokens.LoadFromBinary(stream)){ return false;}
            if (!trTemp.LoadFromBinary(stream)){ return false;}
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads. The binary form contains only field
        /// values, with none of the native padding bytes.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            timeinFPMode.SaveToBinary(stream);
            svBitMaskBefore.SaveToBinary(stream);
            svBitMaskAfter.SaveToBinary(stream);
            navSuccess.SaveToBinary(stream);
            rtcUncAtWakeUp.SaveToBinary(stream);
            totalRtcCorr.SaveToBinary(stream);
            gpsTow.SaveToBinary(stream);
            unusedTokens.SaveToBinary(stream);
            trTemp.SaveToBinary(stream);
        }

        /// <summary>
        /// This field is two bytes wide, but the next field starts at offset 4, so two unused bytes
        /// follow it in native memory.
        /// </summary>
        [DataItem("TimeInFullPwrSec", "")]
        public tMIVOMEX_UINT16 timeinFPMode = new tMIVOMEX_UINT16();
        [DataItem("SVsBeforeCollection", "")]
        public tMIVOMEX_UINT32 svBitMaskBefore = new tMIVOMEX_UINT32();
        [DataItem("SVsAfterCollection", "")]
        public tMIVOMEX_UINT32 svBitMaskAfter = new tMIVOMEX_UINT32();
        /// <summary>
        /// This one-byte field sits at 0xc, and the next field starts at 0xe, leaving 0xd unused.
        /// </summary>
        [DataItem("IsNav", "")]
        public tMIVOMEX_UINT8 navSuccess = new tMIVOMEX_UINT8();
        [DataItem("RTC_WAKEUP_UNC", "")]
        public tMIVOMEX_UINT16 rtcUncAtWakeUp = new tMIVOMEX_UINT16();
        [DataItem("TOTAL_RTC_CORR", "")]
        public tMIVOMEX_UINT16 totalRtcCorr = new tMIVOMEX_UINT16();
        [DataItem("TOW_ms", "")]
        public tMIVOMEX_UINT32 gpsTow = new tMIVOMEX_UINT32();
        [DataItem("Unused_Token", "")]
        public tMIVOMEX_UINT8 unusedTokens = new tMIVOMEX_UINT8();
        [DataItem("TemperatureT", "")]
        public tMIVOMEX_UINT8 trTemp = new tMIVOMEX_UINT8();
    }

    /// Total size is 20 bytes
    [DataItem("Power Mode Request_PTF_REQ_Vers2", "")]
    public class tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ : BaseDataItem
    {
        /// <summary>
        /// The seven fields pack with no gaps: 4+4+4+1+1+2+4 = 20 bytes. This matches
        /// GetNativeSize, so every byte of the block belongs to a field.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            ptf_period.FromNative(native, fullNativeSize);
            MaxSearchTime.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)), fullNativeSize);
            MaxOffTime.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 8)), fullNativeSize);
            userOptions.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xc)), fullNativeSize);
            res1.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xd)), fullNativeSize);
            res2.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xe)), fullNativeSize);
            res3.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x10)), fullNativeSize);
        }

        /// <summary>
        /// Because the layout has no gaps, this method writes all 20 bytes of the destination.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            ptf_period.ToNative(native);
            MaxSearchTime.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 4)));
            MaxOffTime.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 8)));
            userOptions.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xc)));
            res1.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xd)));
            res2.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0xe)));
            res3.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 0x10)));
        }

        /// <summary>
        /// Returns the fixed value 20, the sum of the field widths, which have no padding between
        /// them.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 20;
        }

        /// <summary>
        /// The reserved fields take part in loading like any other field. Removing one would shift
        /// every later field's position in the list.
        /// </summary>
        public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!ptf_period.LoadFromStringList(strings, index)){return false;}
            if (!MaxSearchTime.LoadFromStringList(strings, index)){return false;}
            if (!MaxOffTime.LoadFromStringList(strings, index)){return false;}
            if (!userOptions.LoadFromStringList(strings, index)){return false;}
            if (!res1.LoadFromStringList(strings, index)){return false;}
            if (!res2.LoadFromStringList(strings, index)){return false;}
            if (!res3.LoadFromStringList(strings, index)){return false;}

            return true;
        }

        /// <summary>
        /// Writes the fields in the order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            ptf_period.SaveToStringList(strings);
            MaxSearchTime.SaveToStringList(strings);
            MaxOffTime.SaveToStringList(strings);
            userOptions.SaveToStringList(strings);
            res1.SaveToStringList(strings);
            res2.SaveToStringList(strings);
            res3.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for another type, and otherwise stops at the first field that
        /// differs.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ other = obj as tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ;
            // do standard Object check and property check
            if (other == (tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ)null){return false;}

            if (!ptf_period.Equals(other.ptf_period)){return false;}
            if (!MaxSearchTime.Equals(other.MaxSearchTime)){return false;}
            if (!MaxOffTime.Equals(other.MaxOffTime)){return false;}
            if (!userOptions.Equals(other.userOptions)){return false;}
            if (!res1.Equals(other.res1)){return false;}
            if (!res2.Equals(other.res2)){return false;}
            if (!res3.Equals(other.res3)){return false;}

            return true;
        }

        /// <summary>
        /// Returns a fresh list of the live field objects, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(ptf_period);
            children.Add(MaxSearchTime);
            children.Add(MaxOffTime);
            children.Add(userOptions);
            children.Add(res1);
            children.Add(res2);
            children.Add(res3);

            return children;
        }

        /// <summary>
        /// Stops at the first failing child, leaving earlier fields changed. The order must match
        /// SaveToBinary.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!ptf_period.LoadFromBinary(stream)){ return false;}
            if (!MaxSearchTime.LoadFromBinary(stream)){ return false;}
            if (!MaxOffTime.LoadFromBinary(stream)){ return false;}
            if (!userOptions.LoadFromBinary(stream)){ return false;}
            if (!res1.LoadFromBinary(stream)){ return false;}
            if (!res2.LoadFromBinary(stream)){ return false;}
            if (!res3.LoadFromBinary(stream)){ return false;}
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads, and includes the reserved fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ptf_period.SaveToBinary(stream);
            MaxSearchTime.SaveToBinary(stream);
            MaxOffTime.SaveToBinary(stream);
            userOptions.SaveToBinary(stream);
            res1.SaveToBinary(stream);
            res2.SaveToBinary(stream);
            res3.SaveToBinary(stream);
        }

        [DataItem("PTF_PERIOD", "PTF Period")]
        public tMIVOMEX_UINT32 ptf_period = new tMIVOMEX_UINT32();
        [DataItem("MAX_SEARCH_TIME", "Maximum satellite search time")]
        public tMIVOMEX_UINT32 MaxSearchTime = new tMIVOMEX_UINT32();
        [DataItem("MAX_OFF_TIME", "Hibernate period if search time exceeded")]
        public tMIVOMEX_UINT32 MaxOffTime = new tMIVOMEX_UINT32();
        [DataItem("USER_OPTIONS", "User Options")]
        public tMIVOMEX_UINT8 userOptions = new tMIVOMEX_UINT8();
        /// <summary>
        /// With res1 at 0xd, res2 falls on the even offset 0xe and res3 on 0x10.
        /// </summary>
        [DataItem("Reserved1", "Spares")]
        public tMIVOMEX_UINT8 res1 = new tMIVOMEX_UINT8();
        [DataItem("Reserved2", "Spares")]
        public tMIVOMEX_UINT16 res2 = new tMIVOMEX_UINT16();
        [DataItem("Reserved3", "Spares")]
        public tMIVOMEX_UINT32 res3 = new tMIVOMEX_UINT32();
    }

    /// Total size is 2 bytes
    [DataItem("Poll Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_POLL_EPHEMERIS : BaseDataItem
    {
        /// <summary>
        /// Two one-byte fields at offsets 0 and 1 fill the whole 2-byte block, so no byte is left
        /// unread.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            svid.FromNative(native, fullNativeSize);
            reserved.FromNative(new IntPtr((void*)((Int64)native.ToPointer() + 1)), fullNativeSize);
        }

        /// <summary>
        /// Writes both bytes of the destination.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            svid.ToNative(native);
            reserved.ToNative(new IntPtr((void*)((Int64)native.ToPointer() + 1)));
        }

        public override Int32 GetNativeSize()
        {
            return 2;
        }

        /// <summary>
        /// Reads svid first, then reserved. A failure on reserved leaves svid already loaded.
        /// </summary>
        public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!svid.LoadFromStringList(strings, index)){return false;}
            if (!reserved.LoadFromStringList(strings, index)){return false;}

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            svid.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for another type, and otherwise compares svid first and then
        /// reserved.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_POLL_EPHEMERIS other = obj as tMIVOMEX_MSG_SSB_POLL_EPHEMERIS;
            // do standard Object check and property check
            if (other == (tMIVOMEX_MSG_SSB_POLL_EPHEMERIS)null){return false;}

            if (!svid.Equals(other.svid)){return false;}
            if (!reserved.Equals(other.reserved)){return false;}

            return true;
        }

        /// <summary>
        /// Returns a fresh list of the live field objects, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(svid);
            children.Add(reserved);

            return children;
        }

        /// <summary>
        /// Reads in the same order that SaveToBinary writes.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!svid.LoadFromBinary(stream)){ return false;}
            if (!reserved.LoadFromBinary(stream)){ return false;}
            return true;
        }

        /// <summary>
        /// Writes in the same order that LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            svid.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }

        [DataItem("SV ID", "0 = send all Ephemeris")]
        public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
        /// <summary>
        /// The field named reserved is labelled Control, and the string, binary and native forms
        /// all carry it.
        /// </summary>
        [DataItem("Control", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
    }
};
