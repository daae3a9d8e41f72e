/*
 * Carries a status record of nine small integer fields of 8, 16 and 32 bits, one of them signed.
 * It converts the record between a native memory block, a string list, a binary stream and a list
 * of child items. Each conversion visits the fields in one shared order, timeinFPMode first and
 * trTemp last, so a record written by one method is read back field for field by its counterpart.
 * The native byte size reported by GetNativeSize is a fixed constant, not a figure derived from
 * the fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("MPM Status Recovery_Update", "")]
    public class tMIVOMEX_MSG_SSB_MPM_STATUS_REC : BaseDataItem
    {
        [DataItemAttribute("TimeInFullPwrSec", "")]
        public tMIVOMEX_UINT16 timeinFPMode = new tMIVOMEX_UINT16();
        [DataItemAttribute("IsBitSync", "")]
        public tMIVOMEX_UINT8 bitSyncDone = new tMIVOMEX_UINT8();
        [DataItemAttribute("IsFrmSync", "")]
        public tMIVOMEX_UINT8 frameSyncDone = new tMIVOMEX_UINT8();
        /// <summary>
        /// The only signed field in the record, so it uses tMIVOMEX_INT32 where the other fields
        /// use unsigned wrappers.
        /// </summary>
        [DataItemAttribute("TotalTimeCorr", "")]
        public tMIVOMEX_INT32 totalTimeCorr = new tMIVOMEX_INT32();
        [DataItemAttribute("RTC_WAKEUP_UNC", "")]
        public tMIVOMEX_UINT16 rtcUncAtWakeUp = new tMIVOMEX_UINT16();
        [DataItemAttribute("TOTAL_RTC_CORR", "")]
        public tMIVOMEX_UINT16 totalRtcCorr = new tMIVOMEX_UINT16();
        [DataItemAttribute("TOW_ms", "")]
        public tMIVOMEX_UINT32 gpsTow = new tMIVOMEX_UINT32();
        [DataItemAttribute("Unused_Token", "")]
        public tMIVOMEX_UINT8 unusedTokens = new tMIVOMEX_UINT8();
        [DataItemAttribute("TemperatureT", "")]
        public tMIVOMEX_UINT8 trTemp = new tMIVOMEX_UINT8();
    
        /// <summary>
        /// Reads packed fields from the native block: each child starts at the running offset,
        /// which grows by that child's native size after it is read. With sizes of 2, 1, 1 and 4
        /// bytes, for instance, totalTimeCorr is read at offset 4 and rtcUncAtWakeUp at offset 8.
        /// fullNativeSize is forwarded unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            Int32 currentOffset = 0;
    
            IntPtr timeinFPModePtr = new IntPtr((void*)native);
            timeinFPMode.FromNative(timeinFPModePtr, fullNativeSize);
            currentOffset += (int)timeinFPMode.GetNativeSize();
            IntPtr bitSyncDonePtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            bitSyncDone.FromNative(bitSyncDonePtr, fullNativeSize);
            currentOffset += (int)bitSyncDone.GetNativeSize();
            IntPtr frameSyncDonePtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            frameSyncDone.FromNative(frameSyncDonePtr, fullNativeSize);
            currentOffset += (int)frameSyncDone.GetNativeSize();
            // No alignment gap is added before this 32-bit field; its offset is only the sum of
            // the sizes read before it.
            IntPtr totalTimeCorrPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            totalTimeCorr.FromNative(totalTimeCorrPtr, fullNativeSize);
            currentOffset += (int)totalTimeCorr.GetNativeSize();
            IntPtr rtcUncAtWakeUpPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            rtcUncAtWakeUp.FromNative(rtcUncAtWakeUpPtr, fullNativeSize);
            currentOffset += (int)rtcUncAtWakeUp.GetNativeSize();
            IntPtr totalRtcCorrPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            totalRtcCorr.FromNative(totalRtcCorrPtr, fullNativeSize);
            currentOffset += (int)totalRtcCorr.GetNativeSize();
            // With 2-byte sizes for the two RTC fields, gpsTow is read at offset 12, and the two
            // single-byte fields follow it.
            IntPtr gpsTowPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            gpsTow.FromNative(gpsTowPtr, fullNativeSize);
            currentOffset += (int)gpsTow.GetNativeSize();
            IntPtr unusedTokensPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            unusedTokens.FromNative(unusedTokensPtr, fullNativeSize);
            currentOffset += (int)unusedTokens.GetNativeSize();
            IntPtr trTempPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            trTemp.FromNative(trTempPtr, fullNativeSize);
            currentOffset += (int)trTemp.GetNativeSize();
        }

        /// <summary>
        /// Writes the fields at the same running offsets FromNative reads, so a block written here
        /// and read there gives equal fields. The target must have room for every field.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            Int32 currentOffset = 0;
    
            IntPtr timeinFPModePtr = new IntPtr((void*)native);
            timeinFPMode.ToNative(timeinFPModePtr);
            currentOffset += (int)timeinFPMode.GetNativeSize();
            IntPtr bitSyncDonePtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            bitSyncDone.ToNative(bitSyncDonePtr);
            currentOffset += (int)bitSyncDone.GetNativeSize();
            IntPtr frameSyncDonePtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            frameSyncDone.ToNative(frameSyncDonePtr);
            currentOffset += (int)frameSyncDone.GetNativeSize();
            IntPtr totalTimeCorrPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            totalTimeCorr.ToNative(totalTimeCorrPtr);
            currentOffset += (int)totalTimeCorr.GetNativeSize();
            IntPtr rtcUncAtWakeUpPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            rtcUncAtWakeUp.ToNative(rtcUncAtWakeUpPtr);
            currentOffset += (int)rtcUncAtWakeUp.GetNativeSize();
            IntPtr totalRtcCorrPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            totalRtcCorr.ToNative(totalRtcCorrPtr);
            currentOffset += (int)totalRtcCorr.GetNativeSize();
            IntPtr gpsTowPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            gpsTow.ToNative(gpsTowPtr);
            currentOffset += (int)gpsTow.GetNativeSize();
            IntPtr unusedTokensPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            unusedTokens.ToNative(unusedTokensPtr);
            currentOffset += (int)unusedTokens.GetNativeSize();
            IntPtr trTempPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            trTemp.ToNative(trTempPtr);
            currentOffset += (int)trTemp.GetNativeSize();
        }

        /// <summary>
        /// Returned as a constant instead of a sum of child sizes, so callers that size buffers
        /// from it depend on this number alone. It must be revised by hand if fields are added or
        /// resized.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 20;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override unsafe Boolean LoadFromStringList(IList<String> strings, int* index)
        {
            if (!timeinFPMode.LoadFromStringList(strings, index))
                return false;
            if (!bitSyncDone.LoadFromStringList(strings, index))
                return false;
            if (!frameSyncDone.LoadFromStringList(strings, index))
                return false;
            if (!totalTimeCorr.LoadFromStringList(strings, index))
                return false;
            if (!rtcUncAtWakeUp.LoadFromStringList(strings, index))
                return false;
            if (!totalRtcCorr.LoadFromStringList(strings, index))
                return false;
            if (!gpsTow.LoadFromStringList(strings, index))
                return false;
            if (!unusedTokens.LoadFromStringList(strings, index))
                return false;
            if (!trTemp.LoadFromStringList(strings, index))
                return false;
    
            return true;
        }
        
        /// <summary>
        /// Adds each field's entries in declaration order; nothing here clears the list first.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            timeinFPMode.SaveToStringList(strings);
            bitSyncDone.SaveToStringList(strings);
            frameSyncDone.SaveToStringList(strings);
            totalTimeCorr.SaveToStringList(strings);
            rtcUncAtWakeUp.SaveToStringList(strings);
            totalRtcCorr.SaveToStringList(strings);
            gpsTow.SaveToStringList(strings);
            unusedTokens.SaveToStringList(strings);
            trTemp.SaveToStringList(strings);
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_MPM_STATUS_REC;
            if ( other == null)
                return false;
    
            if (!timeinFPMode.Equals(other.timeinFPMode))
                return false;
            if (!bitSyncDone.Equals(other.bitSyncDone))
                return false;
            if (!frameSyncDone.Equals(other.frameSyncDone))
                return false;
            if (!totalTimeCorr.Equals(other.totalTimeCorr))
                return false;
            if (!rtcUncAtWakeUp.Equals(other.rtcUncAtWakeUp))
                return false;
            if (!totalRtcCorr.Equals(other.totalRtcCorr))
                return false;
            if (!gpsTow.Equals(other.gpsTow))
                return false;
            if (!unusedTokens.Equals(other.unusedTokens))
                return false;
            if (!trTemp.Equals(other.trTemp))
                return false;
    
            return true;
        }

        /// <summary>
        /// Returns a fresh list on each call holding the nine field objects themselves, in
        /// serializer order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childItems = new List<BaseDataItem>();
    
            childItems.Add(timeinFPMode);
            childItems.Add(bitSyncDone);
            childItems.Add(frameSyncDone);
            childItems.Add(totalTimeCorr);
            childItems.Add(rtcUncAtWakeUp);
            childItems.Add(totalRtcCorr);
            childItems.Add(gpsTow);
            childItems.Add(unusedTokens);
            childItems.Add(trTemp);
                    
            return childItems;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!timeinFPMode.LoadFromBinary(stream))
                return false;
            if (!bitSyncDone.LoadFromBinary(stream))
                return false;
            if (!frameSyncDone.LoadFromBinary(stream))
                return false;
            if (!totalTimeCorr.LoadFromBinary(stream))
                return false;
            if (!rtcUncAtWakeUp.LoadFromBinary(stream))
                return false;
            if (!totalRtcCorr.LoadFromBinary(stream))
                return false;
            if (!gpsTow.LoadFromBinary(stream))
                return false;
            if (!unusedTokens.LoadFromBinary(stream))
                return false;
            if (!trTemp.LoadFromBinary(stream))
                return false;
        
            return true;
        }
        
        /// <summary>
        /// Writes the nine fields back to back with no prefix or count from this method, so
        /// LoadFromBinary must read them in exactly this order.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            timeinFPMode.SaveToBinary(stream);
            bitSyncDone.SaveToBinary(stream);
            frameSyncDone.SaveToBinary(stream);
            totalTimeCorr.SaveToBinary(stream);
            rtcUncAtWakeUp.SaveToBinary(stream);
            totalRtcCorr.SaveToBinary(stream);
            gpsTow.SaveToBinary(stream);
            unusedTokens.SaveToBinary(stream);
            trTemp.SaveToBinary(stream);
        }
    }
}
