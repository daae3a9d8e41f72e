/*
 * Extends the 40-byte statistics record into a 48-byte native record. It embeds a full statistics
 * item at offset 0 and appends two four-byte fields. Every conversion, whether native, string,
 * binary or child list, handles the embedded item first, then clock_drift, then reserved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItem("Statistics Channel", "")]
    public class tMIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS : BaseDataItem
    {
        /// <summary>
        /// Embedded record that fills bytes 0-39. Its own FromNative and ToNative apply their
        /// internal offsets relative to this start.
        /// </summary>
        public tMIVOMEX_MSG_SSB_MIVOMEX_STATS stats = new tMIVOMEX_MSG_SSB_MIVOMEX_STATS();
        [DataItem("Current System Oscillator", "")]
        public tMIVOMEX_UINT32 clock_drift = new tMIVOMEX_UINT32();
        [DataItem("Reserved2", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();
        /// <summary>
        /// The full fullNativeSize of the enclosing buffer is passed to the embedded item
        /// unchanged, as it is to the two trailing fields.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr ip = new IntPtr(native.ToPointer());
                stats.FromNative(ip, fullNativeSize);
            }
            {
                // Offset 40 equals the embedded record's native size, so clock_drift takes bytes
                // 40-43 and reserved takes 44-47.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 40);
                clock_drift.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 44);
                reserved.FromNative(ip, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ip = new IntPtr(native.ToPointer());
                stats.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 40);
                clock_drift.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 44);
                reserved.ToNative(ip);
            }
        }

        /// <summary>
        /// 40 bytes of embedded statistics plus two 4-byte fields: 40 + 4 + 4 = 48.
        /// </summary>
        public override int GetNativeSize()
        {
            return 48;
        }

        /// <summary>
        /// The embedded item takes its values from the shared index first, so the clock_drift value
        /// must follow them in strings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!stats.LoadFromStringList(strings, index)) return false;
            if (!clock_drift.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            stats.SaveToStringList(strings);
            clock_drift.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares the embedded item field by field through its own Equals before the two
            // trailing fields; a null or differently typed obj gives false.
            tMIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS other = obj as tMIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS;
            if (other == null) return false;
            if (!this.stats.Equals(other.stats)) return false;
            if (!this.clock_drift.Equals(other.clock_drift)) return false;
            if (!this.reserved.Equals(other.reserved)) return false;
            return true;
        }
        
        /// <summary>
        /// The embedded record is returned as one child, not flattened, so the list holds three
        /// items.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(stats);
            list.Add(clock_drift);
            list.Add(reserved);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!stats.LoadFromBinary(stream)) return false;
            if (!clock_drift.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            stats.SaveToBinary(stream);
            clock_drift.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}
