/*
 * Three message types copy fixed native memory layouts into managed field objects and back: a
 * serial-port settings block, a one-byte flag block and a six-field timing block. Each class keeps
 * its fields as child items and does every job by calling the same job on each child in
 * declaration order. The jobs are reading and writing native memory at hard-coded byte offsets,
 * loading and saving a string list through a shared index, loading and saving a binary stream,
 * comparing, and listing children. The native offsets and GetNativeSize must agree with the
 * unmanaged layout. The string and binary paths depend only on call order, so a new field has to
 * go into the same place in every method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// Native layout is eight bytes: the four-byte rate at offset 0, then data bits, stop bits,
    /// parity and the pad byte at offsets 4, 5, 6 and 7, one byte each.
    /// </summary>
    [DataItem("Set Binary Serial Port", "")]
    public class tMIVOMEX_MSG_SSB_SET_PORT_VALUES : BaseDataItem
    {
        [DataItem("Bit Rate", "")]
        public tMIVOMEX_UINT32 baud_rate = new tMIVOMEX_UINT32();
        [DataItem("Data Bits", "")]
        public tMIVOMEX_UINT8 data_bits = new tMIVOMEX_UINT8();
        [DataItem("Stop Bit", "")]
        public tMIVOMEX_UINT8 stop_bits = new tMIVOMEX_UINT8();
        [DataItem("Parity", "")]
        public tMIVOMEX_UINT8 parity = new tMIVOMEX_UINT8();
        /// <summary>
        /// The pad byte is read, written, saved and compared like every other field, so two
        /// messages that differ only here are not Equal.
        /// </summary>
        [DataItem("Pad", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SET_PORT_VALUES()
        {
        }

        /// <summary>
        /// Each child reads from native plus its own fixed offset. fullNativeSize goes to every
        /// child unchanged rather than shrinking per field. Nothing here checks bounds, so the
        /// block behind native must hold at least GetNativeSize() bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tempptr;

            // This wraps the same address as native, so baud_rate is read from offset 0.
            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)baud_rate).FromNative(thispointer, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)data_bits).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 5);
            ((SimpleDataItem)stop_bits).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 6);
            ((SimpleDataItem)parity).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 7);
            ((SimpleDataItem)reserved).FromNative(tempptr, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative; changing an offset in only one of the two makes a
        /// round trip put a field into different bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
	{
            IntPtr tempptr; 

            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)baud_rate).ToNative(thispointer);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)data_bits).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 5);
            ((SimpleDataItem)stop_bits).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 6);
            ((SimpleDataItem)parity).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 7);
            ((SimpleDataItem)reserved).ToNative(tempptr);
        }

        /// <summary>
        /// Must match the offsets above: the last field sits at 7 and is one byte wide, giving 7 +
        /// 1 = 8.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }

        /// <summary>
        /// U1 makes the bool result marshal as a single byte in interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList( IList<string> strings, int* index)
        {
            // The same index pointer goes to each child in turn, so wherever one field leaves it
            // is where the next starts. The first failure returns false at once, and fields loaded
            // before it keep their new values.
            if (!((SimpleDataItem)baud_rate).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)data_bits).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)stop_bits).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)parity).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)reserved).LoadFromStringList( strings, index))
            {
                return false;
            }
	    return true;
        }

        /// <summary>
        /// Appends in exactly the order LoadFromStringList consumes, which keeps saving and loading
        /// in step.
        /// </summary>
        public override void SaveToStringList( IList<string> strings)
        {
            ((SimpleDataItem)baud_rate).SaveToStringList( strings);
            ((SimpleDataItem)data_bits).SaveToStringList( strings);
            ((SimpleDataItem)stop_bits).SaveToStringList( strings);
            ((SimpleDataItem)parity).SaveToStringList( strings);
            ((SimpleDataItem)reserved).SaveToStringList( strings);

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // The as cast makes null and objects of unrelated types return false, while derived
            // types pass. Fields are compared in declaration order, and the first mismatch ends
            // the check.
            tMIVOMEX_MSG_SSB_SET_PORT_VALUES msg = obj as tMIVOMEX_MSG_SSB_SET_PORT_VALUES;
            if (msg == null) return false;
            if (!((SimpleDataItem)baud_rate).Equals(msg.baud_rate)) return false;
            if (!((SimpleDataItem)data_bits).Equals(msg.data_bits)) return false;
            if (!((SimpleDataItem)stop_bits).Equals(msg.stop_bits)) return false;
            if (!((SimpleDataItem)parity).Equals(msg.parity)) return false;
            if (!((SimpleDataItem)reserved).Equals(msg.reserved)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, in the same order the serialization methods use,
            // so changing the list does not change the message.
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(baud_rate);
            list.Add(data_bits);
            list.Add(stop_bits);
            list.Add(parity);
            list.Add(reserved);
            return list;
        }

        /// <summary>
        /// Children read one after another from the current stream position with no offsets, so the
        /// native gaps and offsets play no part here. Reading stops at the first child that fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)baud_rate).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)data_bits).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)stop_bits).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)parity).LoadFromBinary(stream))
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
        /// Writes in the order LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)baud_rate).SaveToBinary(stream);
            ((SimpleDataItem)data_bits).SaveToBinary(stream);
            ((SimpleDataItem)stop_bits).SaveToBinary(stream);
            ((SimpleDataItem)parity).SaveToBinary(stream);
            ((SimpleDataItem)reserved).SaveToBinary(stream);
        }
    }
        
    /// <summary>
    /// One-byte message: the flag sits at offset 0, and GetNativeSize reports 1.
    /// </summary>
    [DataItem("Static Navigation", "")]
    public class tMIVOMEX_MSG_SSB_SET_STAT_NAV : BaseDataItem
    {
        [DataItem("Static Navigation Flag", "")]
        public tMIVOMEX_UINT8 staticnav = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_SET_STAT_NAV()
        {

        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Same address as native, so the flag is read from offset 0.
            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)staticnav).FromNative(thispointer, fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
	{
            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)staticnav).ToNative(thispointer);
        }

        public override int GetNativeSize()
        {
            return 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList( IList<string> strings, int* index)
        {
            // Advances the shared index through the one child and passes its result straight back.
            if (!((SimpleDataItem)staticnav).LoadFromStringList( strings, index))
            {
                return false;
            }
	    return true;
        }

        public override void SaveToStringList( IList<string> strings)
        {
            ((SimpleDataItem)staticnav).SaveToStringList( strings);

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Null or an object of another type gives false; otherwise the result is the single
            // flag comparison.
            tMIVOMEX_MSG_SSB_SET_STAT_NAV msg = obj as tMIVOMEX_MSG_SSB_SET_STAT_NAV;
            if (msg == null) return false;
            if (!((SimpleDataItem)staticnav).Equals(msg.staticnav)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(staticnav);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)staticnav).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)staticnav).SaveToBinary(stream);
        }
    }
    
            
    /// <summary>
    /// Native layout is 24 bytes: a two-byte task id at offset 0, then five four-byte values at
    /// offsets 4, 8, 12, 16 and 20.
    /// </summary>
    [DataItem("DEMO_TEST_CPU_STRESS", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS : BaseDataItem
    {
        [DataItem("Task ID", "")]
        public tMIVOMEX_UINT16 TaskID = new tMIVOMEX_UINT16();
        [DataItem("Period on", "")]
        public tMIVOMEX_UINT32 PeriodOn = new tMIVOMEX_UINT32();
        [DataItem("Period off", "")]
        public tMIVOMEX_UINT32 PeriodOff = new tMIVOMEX_UINT32();
        [DataItem("Load duration", "")]
        public tMIVOMEX_UINT32 LoadDuration = new tMIVOMEX_UINT32();
        [DataItem("Full load duration", "")]
        public tMIVOMEX_UINT32 FullLoadDuration = new tMIVOMEX_UINT32();
        [DataItem("Offset time", "")]
        public tMIVOMEX_UINT32 OffsetTime = new tMIVOMEX_UINT32();
        public tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS()
        {
        }

        /// <summary>
        /// Same pattern as the other messages: each child reads at native plus its offset, and all
        /// of them get the same fullNativeSize.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tempptr;

            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)TaskID).FromNative(thispointer, fullNativeSize);

            // Offset 4, not 2: bytes 2 and 3 after the two-byte TaskID are skipped, and ToNative
            // does not write them either.
            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)PeriodOn).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 8);
            ((SimpleDataItem)PeriodOff).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 12);
            ((SimpleDataItem)LoadDuration).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 16);
            ((SimpleDataItem)FullLoadDuration).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 20);
            ((SimpleDataItem)OffsetTime).FromNative(tempptr, fullNativeSize);
        }

        /// <summary>
        /// Same offsets as FromNative; bytes 2 and 3 of the caller's buffer are left as they were.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
	{
            IntPtr tempptr; 

            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)TaskID).ToNative(thispointer);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)PeriodOn).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 8);
            ((SimpleDataItem)PeriodOff).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 12);
            ((SimpleDataItem)LoadDuration).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 16);
            ((SimpleDataItem)FullLoadDuration).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 20);
            ((SimpleDataItem)OffsetTime).ToNative(tempptr);
        }

        /// <summary>
        /// The last field starts at 20 and is four bytes wide, so 20 + 4 = 24.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList( IList<string> strings, int* index)
        {
            // The fields come from consecutive strings in declaration order; a failure on any of
            // them stops the load and leaves earlier fields already changed.
            if (!((SimpleDataItem)TaskID).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)PeriodOn).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)PeriodOff).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)LoadDuration).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)FullLoadDuration).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)OffsetTime).LoadFromStringList( strings, index))
            {
                return false;
            }
	    return true;
        }

        /// <summary>
        /// Same order as LoadFromStringList, with TaskID first.
        /// </summary>
        public override void SaveToStringList( IList<string> strings)
        {
            ((SimpleDataItem)TaskID).SaveToStringList( strings);
            ((SimpleDataItem)PeriodOn).SaveToStringList( strings);
            ((SimpleDataItem)PeriodOff).SaveToStringList( strings);
            ((SimpleDataItem)LoadDuration).SaveToStringList( strings);
            ((SimpleDataItem)FullLoadDuration).SaveToStringList( strings);
            ((SimpleDataItem)OffsetTime).SaveToStringList( strings);

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Compares all six fields. The skipped native bytes 2 and 3 are not held anywhere, so
            // they cannot affect the result.
            tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS msg = obj as tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS;
            if (msg == null) return false;
            if (!((SimpleDataItem)TaskID).Equals(msg.TaskID)) return false;
            if (!((SimpleDataItem)PeriodOn).Equals(msg.PeriodOn)) return false;
            if (!((SimpleDataItem)PeriodOff).Equals(msg.PeriodOff)) return false;
            if (!((SimpleDataItem)LoadDuration).Equals(msg.LoadDuration)) return false;
            if (!((SimpleDataItem)FullLoadDuration).Equals(msg.FullLoadDuration)) return false;
            if (!((SimpleDataItem)OffsetTime).Equals(msg.OffsetTime)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // Order matches the serialization methods: TaskID first and OffsetTime last.
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(TaskID);
            list.Add(PeriodOn);
            list.Add(PeriodOff);
            list.Add(LoadDuration);
            list.Add(FullLoadDuration);
            list.Add(OffsetTime);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads the fields one after another in declaration order and stops at the first that
            // fails.
            if (!((SimpleDataItem)TaskID).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)PeriodOn).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)PeriodOff).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)LoadDuration).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)FullLoadDuration).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)OffsetTime).LoadFromBinary(stream))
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
            ((SimpleDataItem)TaskID).SaveToBinary(stream);
            ((SimpleDataItem)PeriodOn).SaveToBinary(stream);
            ((SimpleDataItem)PeriodOff).SaveToBinary(stream);
            ((SimpleDataItem)LoadDuration).SaveToBinary(stream);
            ((SimpleDataItem)FullLoadDuration).SaveToBinary(stream);
            ((SimpleDataItem)OffsetTime).SaveToBinary(stream);
        }
    }

}
